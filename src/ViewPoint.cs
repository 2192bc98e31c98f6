/*
 * After a crash, slides the object along world z at 8 units per second until its local z reaches
 * 10.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewPoint : MonoBehaviour
{
    public virtual void Update()
    {
        if (Controller.crashed)
        {
            if (transform.localPosition.z < 10)
            {
                Vector3 tmp = transform.position;
                tmp.z = transform.position.z + (8 * Time.deltaTime);
                transform.position = tmp;
            }
        }
    }
}
