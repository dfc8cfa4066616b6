using UnityEngine;
/// <summary>
/// One area of the touch screen, in screen pixels with the origin at the bottom left.
/// </summary>
public class TouchScreenVal
{
    private Rect area;
    private Vector2 origin;

    public TouchScreenVal(Rect area)
    {
        this.area = area;
    }
    /// <summary>
    /// How far a finger inside the area has moved: zero with no finger there and on the frame it
    /// touches down. With follow, the point it is measured from follows the finger, so this is the
    /// movement since the last frame; without, it stays where the finger touched down.
    /// </summary>
    public Vector2 OnDragDirection(bool follow)
    {
        foreach (Touch touch in Input.touches)
        {
            if (!area.Contains(touch.position))
                continue;
            if (touch.phase == TouchPhase.Began)
                origin = touch.position;
            Vector2 drag = touch.position - origin;
            if (follow)
                origin = touch.position;
            return drag;
        }
        return Vector2.zero;
    }
}
