using UnityEngine;

[System.Serializable]
public class BloodAnim : MonoBehaviour
{

    private GUITexture gui;

    // Use this for initialization
    public virtual void Start()
    {
        gui = (GUITexture)(this.GetComponent(typeof(GUITexture)));
        Rect inset = this.gui.pixelInset;
        // Integer halving: width 801 gives -400.
        inset.x = ((int)(-(Screen.width / 2)));
        inset.y = ((int)(-(Screen.height / 2)));
        inset.width = ((float)Screen.width);
        inset.height = ((float)Screen.height);
        // Rect is a struct, so the edited copy must be written back.
        this.gui.pixelInset = inset;
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }

    public virtual void Main()
    {
    }
}
