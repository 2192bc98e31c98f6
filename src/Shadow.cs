/*
 * Each frame zeroes the x and z rotation, leaving only the y heading, so the object stays flat
 * while turning.
 */
using System;
using UnityEngine;

[Serializable]
public class Shadow : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0);
    }
}
