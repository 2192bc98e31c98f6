/*
 * Starts the attached audio and loads the MainMenu scene. This happens when the left mouse button
 * is released over this object's GUITexture, or on a mouse press over its collider.
 */
using UnityEngine;

public class Location_Button_Home : MonoBehaviour
{

    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                audio.Play();
                Application.LoadLevel("MainMenu");
            }
        }
    }

    void OnMouseDown()
    {
        audio.Play();
        Application.LoadLevel("MainMenu");
    }
}
