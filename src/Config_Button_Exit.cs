/// <summary>
/// Sets the shared Controller.showingQuestion flag on start; releasing Escape or calling Button
/// clears it and destroys the parent object.
/// </summary>
public class Config_Button_Exit : UnityEngine.MonoBehaviour {
	public void Start() => Controller.showingQuestion = true;

	public void Button() {
		Controller.showingQuestion = false;
		UnityEngine.Object.Destroy(transform.parent.gameObject);
	}	
	
	public void Update() {
		if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape)) {
			Controller.showingQuestion = false;
			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}
	}
}
