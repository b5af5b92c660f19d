/*
 * Shows a repeatable hint. Holding Use while a Player-tagged collider is inside shows textObject,
 * and waitTime seconds later it is hidden again. The trigger itself stays in place.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TextTriggerNew2 : MonoBehaviour
{
    public GameObject textObject;
    public int waitTime;

    private void Start()
    {
        textObject.SetActive(false);
    }

    void OnTriggerStay ( Collider other ) {
        if ( ControlFreak2.CF2Input.GetButton ("Use") && other.gameObject.GetComponent<Collider>().tag == "Player") {
            textObject.SetActive(true);
            // Each physics step with Use held starts another coroutine, and each one hides the
            // text waitTime seconds after it began.
            StartCoroutine("WaitForSec");
        }
    }

    IEnumerator WaitForSec()
    {
        yield return new WaitForSeconds(waitTime);
        textObject.SetActive(false);

    }
}
