/*
 * Stretches the GUITexture on this GameObject to fill the whole screen once, at start.
 */
using UnityEngine;

[System.Serializable]
public class BloodAnim : MonoBehaviour
{

    private GUITexture gui;

    // Use this for initialization
    public virtual void Start()
    {
        gui = (GUITexture)GetComponent(typeof(GUITexture));
        Rect inset = gui.pixelInset;
        // Negative half-screen offsets center the inset on the texture's position, e.g. 1920x1080
        // gives x=-960, y=-540.
        inset.x = -(Screen.width / 2);
        inset.y = -(Screen.height / 2);
        inset.width = Screen.width;
        inset.height = Screen.height;
        // Rect is a struct, so the edited copy must be written back.
        gui.pixelInset = inset;
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }

    public virtual void Main()
    {
    }
}
