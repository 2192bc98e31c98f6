/*
 * Plays the attached audio source when a sibling sends the Button message.
 */
using UnityEngine;

public class Location_Button_CrossPromotion : MonoBehaviour
{
    void Button()
    {
		audio.Play();
    }
}
