/*
 * Returns to the Selection scene when a sibling sends the Button message or when Escape is
 * released.
 */
using UnityEngine;

public class Location_Button_Back : MonoBehaviour
{
    void Button()
    {
        Application.LoadLevel("Selection");
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
            Application.LoadLevel("Selection");
    }
}
