/*
 * Counts down from 10 once per second while setting the magnet flag, shows the count in its
 * GUIText, and clears the flag and removes its parent when the count reaches zero.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MagnetController : MonoBehaviour
{
    private int time;

    public MagnetController()
    {
        time = 10;
    }

    public virtual IEnumerator Start()
    {
        Controller.magnet = true;
        yield return new WaitForSeconds(1);

        // Start and TimeController start each other in turn, so every second time drops by one,
        // going 10, 9 and on to 0 after ten seconds, until Update destroys the parent.
        TimeController();
    }

    public virtual void Update()
    {
        guiText.text = time.ToString();

        if (time <= 0)
        {
            Controller.magnet = false;
            UnityEngine.Object.Destroy(transform.parent.gameObject);
        }
    }

    public virtual void TimeController()
    {
        time--;
        StartCoroutine_Auto(Start());
    }
}
