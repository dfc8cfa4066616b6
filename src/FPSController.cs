using UnityEngine;
/// <summary>
/// The player's view: turned by drags, and swayed by breath unless the breath is held.
/// </summary>
public class FPSController : MonoBehaviour
{
    public float sensitivity = 0.2f;
    public float minimumY = -60f;
    public float maximumY = 60f;
    public float breathSway = 1f; // degrees of sway at a full breath
    private float rotationX, rotationY;
    private float breath = 1f;

    /// <summary>
    /// Turns the view by the drag: sideways without bound, up or down within minimumY..maximumY.
    /// </summary>
    public void Aim(Vector2 drag)
    {
        rotationX += drag.x * sensitivity;
        rotationY = Mathf.Clamp(rotationY + drag.y * sensitivity, minimumY, maximumY);
        float sway = Mathf.Sin(Time.time) * breathSway * breath;
        transform.localEulerAngles = new Vector3(-rotationY + sway, rotationX, 0f);
    }
    /// <summary>
    /// How far the breath sways the aim: 0 holds the breath for a steady aim.
    /// </summary>
    public void Holdbreath(float amount)
    {
        breath = amount;
    }
}
