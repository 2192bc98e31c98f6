/*
 * On a Button message, spawns the loading prefab unless Controller.showingQuestion is set.
 */
using UnityEngine;

public class Location_Button_Play : MonoBehaviour
{
	public GameObject loading;
	
    void Button()
    {
		if(!Controller.showingQuestion)
			Instantiate (loading);
    }
}
