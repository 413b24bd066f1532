/*
 * Lets the player pick one of two training scenes, 7 or 8, through image-only buttons laid out on
 * an 800x480 grid, and returns to scene 0 while Escape is held.
 */
using UnityEngine;

[System.Serializable]
public class traininglevelselection : MonoBehaviour {
	public GUIStyle traininglevel1;
	public GUIStyle traininglevel2;
	public GUIStyle cameraStyle;
	public GameObject Play_game;
	public GameObject Buttons;
	public GameObject help1;
	public GameObject button;
	
	public virtual void  Update (){
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel(0);
		}
	}
	
	public virtual void  Start (){
		Play_game.gameObject.active = false;
		Buttons.gameObject.active = true;
	}
	
	public virtual void  OnGUI (){
		float  scaleX  =  Screen.width / 800.0f ;
		float  scaleY  =  Screen.height / 480.0f ;
		// Fixed rects below stay in 800x480 units; at 1600x960 the first button spans 120,220 to
		// 720,720.
		GUI.matrix  =  Matrix4x4.TRS ( new Vector3 ( 0 , 0 , 0 ) , Quaternion.identity , new Vector3 ( scaleX  , scaleY , 1 )) ;
		if (GUI.RepeatButton (new Rect(60,110,300,250), string.Empty, traininglevel1 )){
			Application.LoadLevel(7);}
		
		if (GUI.RepeatButton (new Rect(440,110,300,250), string.Empty, traininglevel2 )){
			Application.LoadLevel(8);}
	}
}
