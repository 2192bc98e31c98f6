/// <summary>
/// Quits the application from Button or an Escape press, but only while Controller.showingQuestion
/// is false. Before quitting it sends SetInt to the object named Controller, which Start looks up,
/// and Button also plays the attached audio. The exit panel closes on Escape release, so the same
/// press cannot also quit here.
/// </summary>
public class MainMenu_Button_Quit : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject controller;

	public void Start() => controller = UnityEngine.GameObject.Find("Controller");

	public void Button() {
		if (!Controller.showingQuestion) {
			controller.SendMessage("SetInt", UnityEngine.SendMessageOptions.DontRequireReceiver);
			this.audio.Play();
			UnityEngine.Application.Quit();
		}
	}

	public void Update() {
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && !Controller.showingQuestion) {
			controller.SendMessage("SetInt", UnityEngine.SendMessageOptions.DontRequireReceiver);
			UnityEngine.Application.Quit();
		}
	}
}
