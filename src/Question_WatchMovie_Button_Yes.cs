/*
 * Accepting the offer spawns the ad object and a reward object, clears the question flag and
 * removes the dialog. The reward adds 4000 to the total amount two seconds after it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Question_WatchMovie_Button_Yes : MonoBehaviour {

	public GameObject unityAds ;
	public GameObject reward;
	
	public void Button () {
		Instantiate (unityAds);
		Instantiate (reward);
		Controller.showingQuestion = false ;
		Destroy (transform.parent.gameObject);
	}
}


[System.Serializable]
public class Reward : MonoBehaviour {

	public System.Collections.IEnumerator Start() 
	{
		yield return new WaitForSeconds (2);
		audio.Play();
		Controller.totalAmount = Controller.totalAmount + 4000;
	}
}
