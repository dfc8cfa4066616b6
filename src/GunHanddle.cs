using UnityEngine;
/// <summary>
/// The player's gun. Shoot is called on every frame a finger stays on the fire button, so it fires
/// at most once per fireInterval of scaled time.
/// </summary>
public class GunHanddle : MonoBehaviour
{
    public AudioClip shootSound;
    public float fireInterval = 0.5f;
    private float nextFire;

    public void Shoot()
    {
        if (Time.time < nextFire)
            return;
        nextFire = Time.time + fireInterval;
        audio.PlayOneShot(shootSound);
    }
}
