/*
 * Shows a hint that needs Use held while a Player-tagged collider is inside. After waitTime
 * seconds it destroys both textObject and this trigger, so the hint appears only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TextTriggerNew3 : MonoBehaviour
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
            // While Use is held, a coroutine starts every physics step. The first one to finish
            // destroys this object, which stops the rest.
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
