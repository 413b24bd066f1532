/*
 * Draws the main menu with immediate-mode GUI on a layout scaled from an 800x480 reference size,
 * and loads a scene, opens an external store page or quits when its buttons are pressed. Start
 * hides Play_game and shows Buttons before the first frame.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
	public GUIStyle cameraStyle;

	public GameObject help1;

	public GUIStyle play;

	public GUIStyle trainig;

	public GUIStyle exit;

	public GUIStyle more_apps;

	public GameObject Play_game;

	public GameObject button;

	public GameObject Buttons;

	public virtual void Update()
	{
	}

	public virtual void Start()
	{
		Play_game.gameObject.active = false;
		Buttons.gameObject.active = true;
	}

	public virtual void OnGUI()
	{
		// These factors map the 800x480 layout to the real screen: at 1600x960 both are 2, so the
		// 200x70 play button is drawn at 400x140.
		float scaleX = (float)Screen.width / 800;
		float scaleY = (float)Screen.height / 480;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scaleX, scaleY, 1));
		// Buttons pass an empty label, so what they show comes from the assigned GUIStyle.
		if (GUI.RepeatButton(new Rect(130, 110, 200, 70), string.Empty, play))
			Application.LoadLevel(1);
		if (GUI.RepeatButton(new Rect(130, 195, 200, 70), string.Empty, trainig))
			Application.LoadLevel(6);
		if (GUI.Button(new Rect(75, 275, 300, 60), string.Empty, more_apps))
			Application.OpenURL("https://play.google.com/store/search?q=sampledeveloper&c=apps");
		if (GUI.RepeatButton(new Rect(130, 350, 150, 60), string.Empty, exit))
			Application.Quit();
	}
}
