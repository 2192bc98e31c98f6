using System;
using UnityEngine;

[Serializable]
public class Siren : MonoBehaviour
{
    public virtual void Update()
    {
        // Shows or hides the renderer each frame from Controller.giro.
        if (Controller.giro == false)
        {
            renderer.enabled = false;
        }

        if (Controller.giro)
        {
            renderer.enabled = true;
        }
    }
}
