/*
 * Counts objects tagged "Flesh" every frame. Once none remain, it waits out two three-second
 * delays and then activates ObjTrigger1, unless isLast is set.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public bool isLast;
    bool tempReturn;
    float tempTime;
    public GameObject player;
    public GameObject ObjTrigger1;

    int enemy;

    float time;
    float timeNow;

    bool oneShot;

    float alphaLerp;

    void Update()
    {
        timeNow = Time.time;
        enemy = GameObject.FindGameObjectsWithTag("Flesh").Length;

        if (enemy < 1)
        {
            ChangeLevel();
        }

    }

    void ChangeLevel()
    {
        // tempReturn latches the first frame the count reaches zero. It never resets, so the first
        // wait is timed from that moment even if the count later rises.
        if (!tempReturn)
        {
            tempTime = Time.time;
            tempReturn = true;
        }

        if ((Time.time - tempTime) > 3)
        {
            alphaLerp = Mathf.Lerp(alphaLerp, 1, 10 * Time.deltaTime);

            // The second timer starts when the first wait ends. For example, if the enemies are
            // gone at t=10, time becomes about 13 and the trigger activates just after t=16.
            if (!oneShot)
            {
                time = timeNow;
                oneShot = true;
            }

            if (Time.time - time > 3 && !isLast)
            {
                ObjTrigger1.SetActive(true);
            }
        }
    }


}
