using UnityEngine;
/// <summary>
/// The camera's night-vision effect, switched on and off by enabled. Drawing the effect is the
/// renderer's work.
/// </summary>
public class NightVision : MonoBehaviour
{
}
