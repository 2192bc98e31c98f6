using System;
using UnityEngine;

[Serializable]
public class Siren : MonoBehaviour
{
    public virtual void Update()
    {
        bool YES = true;
        // Shows or hides the renderer each frame from Controller.siren.
        if (Controller.siren == false)
        {
            renderer.enabled = false;
        }

        if (Controller.siren == YES)
        {
            renderer.enabled = true;
        }
    }
}
