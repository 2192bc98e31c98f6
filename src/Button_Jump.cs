using UnityEngine;
using System;

[Serializable]
public class Button_Jump : MonoBehaviour {
	public float native_width = 1920; //actual width of UI things
	public float native_height = 1080; //actual height of UI
	public float xPositionPortrait = 1; //in pixels
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	public float xPositionLandScape = 1; //in pixels
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1; //depth of GUISkin which changes overlap order
	
	public AudioClip superMoto;
	
	public GameObject player;
	
		// Use this for initialization
	public void Start () {
		player = GameObject.Find ("Player");
	}
	
	public void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scalex = Screen.width / native_width;
		float scaley = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0),  Quaternion.identity, new Vector3 (scalex, scaley , 1));
	}
	
	public void Button() {
		player.SendMessage("Jump", SendMessageOptions.DontRequireReceiver);
	}
}
