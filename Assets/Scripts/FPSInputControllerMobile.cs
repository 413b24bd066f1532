using UnityEngine;

/// <summary>
/// The player's mobile controls; isZoom is true while the gun is zoomed in.
/// </summary>
public class FPSInputControllerMobile : MonoBehaviour
{
    public static bool isZoom;
}
