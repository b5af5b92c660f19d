/*
 * Shows a one-time hint. A Player-tagged collider entering shows textObject, and after waitTime
 * seconds the coroutine destroys both the text and this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TextTriggerNew1 : MonoBehaviour
{
    public GameObject textObject;
    public int waitTime;

    private void Start()
    {
        textObject.SetActive(false);
    }

    void OnTriggerEnter(Collider player) {
        if(player.gameObject.tag == "Player"){
            textObject.SetActive(true);
            // The coroutine is started by name, so StopCoroutine("WaitForSec") can stop it.
            StartCoroutine("WaitForSec");
        }
    }

    IEnumerator WaitForSec()
    {
        yield return new WaitForSeconds(waitTime);
        Destroy(textObject);
        Destroy(this.gameObject);
    }
}
