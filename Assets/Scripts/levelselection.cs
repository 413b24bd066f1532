/*
 * Shows four mission panels side by side on a layout scaled from 800x480 and loads the scene at
 * build index 2, 3, 4 or 5 for the pressed panel. Escape returns to the scene at build index 0.
 */
using System;
using UnityEngine;

[Serializable]
public class levelselection : MonoBehaviour
{
	public GUIStyle cameraStyle;

	public GameObject help1;

	public GUIStyle missionlevel1;

	public GUIStyle missionlevel2;

	public GUIStyle missionlevel3;

	public GUIStyle missionlevel4;

	public GameObject Play_game;

	public GameObject button;

	public GameObject Buttons;

	public virtual void Awake()
	{
	}

	public virtual void Update()
	{
		// GetKey is true on every frame while the key is held, so the check runs in Update rather
		// than in OnGUI.
		if (Input.GetKey(KeyCode.Escape))
			Application.LoadLevel(0);
	}

	public virtual void Start()
	{
		Play_game.gameObject.active = false;
		Buttons.gameObject.active = true;
	}

	public virtual void OnGUI()
	{
		float scaleX = (float)Screen.width / 800;
		float scaleY = (float)Screen.height / 480;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scaleX, scaleY, 1));
		// Each panel is 160 units wide, at x 25, 230, 420 and 615, so the last one ends at 775,
		// inside the 800-unit reference width.
		if (GUI.RepeatButton(new Rect(25, 110, 160, 250), string.Empty, missionlevel1))
			Application.LoadLevel(2);
		if (GUI.RepeatButton(new Rect(230, 110, 160, 250), string.Empty, missionlevel2))
			Application.LoadLevel(3);
		if (GUI.Button(new Rect(420, 110, 160, 250), string.Empty, missionlevel3))
			Application.LoadLevel(4);
		if (GUI.RepeatButton(new Rect(615, 110, 160, 250), string.Empty, missionlevel4))
			Application.LoadLevel(5);
	}
}
