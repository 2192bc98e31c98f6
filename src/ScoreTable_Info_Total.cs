/*
 * Computes the run's total once at start, adds it to the accumulated total amount and sends SetInt
 * to the Controller object. Update then counts the shown total up at 300 per second, and stops
 * this object's audio once the count reaches the total. OnGUI draws the text scaled from a
 * 1920x1080 layout.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Info_Total : MonoBehaviour {
	
	public 	float 			native_width = 1920;     
	public 	float 			native_height = 1080;  
	public 	float 			xPositionPortrait = 1;
	public 	float			yPositionPortrait = 1;
	public 	float 			xSizePortrait = 1;
	public 	float 			ySizePortrait = 1;
	public 	float 			xPositionLandScape = 1;
	public 	float			yPositionLandScape = 1;
	public 	float 			xSizeLandScape = 1;
	public 	float 			ySizeLandScape = 1;
	public 	GUISkin 		guiSkin;  
	public 	GUIStyle 		style_1; 
	public 	int		 		depth = 1;
	public	string			text;
	public	float			textCount;
	public bool				finishedCounting;

	public GameObject	controller;

	public void Start () 
	{
		controller = GameObject.Find("Controller") ;
		finishedCounting = false;
		// For example, score 2000, distance 3000, highSpeed 150 and overtakes 12 give a total of
		// 5162, which is then added to totalAmount.
		Controller.total = Controller.score + Controller.distance + Controller.highSpeed + Controller.overtakes;
		Controller.totalAmount = Controller.totalAmount + Controller.total;
		
		//Adiciona o total para salvar.
		controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver) ;
	}

	public void OnGUI () 
	{	
		GUI.depth = depth; 
		GUI.skin = guiSkin; 
		
		float factorX = Screen.width / native_width  ;
        float factorY = Screen.height / native_height ;
        GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (factorX, factorY, 1)); 
		
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft  || Screen.orientation == ScreenOrientation.LandscapeRight)
			GUI.Box (new Rect	(xPositionLandScape, 
							yPositionLandScape, 
							xSizeLandScape, 
							ySizeLandScape), 
							text, 
							style_1); 
		
		else 
			GUI.Box (new Rect	(xPositionPortrait, 
								yPositionPortrait, 
								xSizePortrait, 
								ySizePortrait), 
								text, 
								style_1); 
	}
	
	public void Update () 
	{
		if (!(textCount >= Controller.total - 1000)) {
			textCount = Controller.total - 800 ;
		}
		
		if (!(textCount >= Controller.total)) {
			textCount += 300 * Time.deltaTime;
		} else {
			// The finishedCounting flag makes the snap to the exact total and the audio stop
			// happen only once. This branch also removes the final frame's overshoot.
			if (!finishedCounting) {
				finishedCounting = true;
				textCount = Controller.total;
				audio.Stop();
			}
		}
		text = textCount.ToString("F0");
	}
}
