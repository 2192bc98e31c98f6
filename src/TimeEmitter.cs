/*
 * After a delay of Interval, endlessly spawns a random prefab from money at this emitter's x and
 * z, keeping the prefab's own y, with random waits between spawns. It exists only while
 * Controller.gameMode is 3, and in any other mode Update destroys its parent.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TimeEmitter : MonoBehaviour
{
    public GameObject[] money;

    public int moneyQTY;

    public float Interval;

    public int IntervalA;

    public int IntervalB;

    public TimeEmitter()
    {
        moneyQTY = 3;
        Interval = 1;
        IntervalA = 1;
        IntervalB = 2;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(Interval);
        StartCoroutine_Auto(Emitter());
    }

    public virtual IEnumerator Emitter()
    {
        for (;;)
        {
            // Integer Range excludes moneyQTY, so with 3 it picks index 0, 1 or 2, and money must
            // hold at least moneyQTY entries.
            GameObject clone = (GameObject) UnityEngine.Object.Instantiate(money[UnityEngine.Random.Range(0, moneyQTY)]);

            Vector3 position = clone.transform.position;
            position.x = transform.position.x;
            clone.transform.position = position;

            position = clone.transform.position;
            position.z = transform.position.z;
            clone.transform.position = position;

            // Integer Range excludes IntervalB, so with the defaults 1 and 2 every wait is exactly
            // one second.
            yield return new WaitForSeconds(UnityEngine.Random.Range(IntervalA, IntervalB));
        }
    }

    public virtual void Update()
    {
        if (Controller.gameMode != 3)
            UnityEngine.Object.Destroy(transform.parent.gameObject);
    }
}
