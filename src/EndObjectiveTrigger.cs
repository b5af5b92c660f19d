/*
 * Handles a switch that needs the Use button held while a Player-tagged collider is inside the
 * trigger. It shows textObject, hides textObject1 and enables SoundObj. After waitTime seconds it
 * hides the text, swaps the locked door and off switch for their unlocked and on versions, and
 * destroys this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EndObjectiveTrigger : MonoBehaviour
{
    public GameObject textObject;
    public GameObject textObject1;
    public int waitTime;
    public GameObject DoorLocked;
    public GameObject DoorUnlocked;
    public GameObject SwitchOff;
    public GameObject SwitchOn;
    public GameObject SoundObj;

    private void Start()
    {
        textObject.SetActive(false);
    }

    void OnTriggerStay ( Collider other ) {
        if ( ControlFreak2.CF2Input.GetButton ("Use") && other.gameObject.GetComponent<Collider>().tag == "Player") {
            textObject.SetActive(true);
            textObject1.SetActive(false);
            SoundObj.SetActive(true);
            // Each physics step with Use held starts another coroutine. The first one to finish
            // destroys this object, which also stops the later ones.
            StartCoroutine(WaitForSec());
        }
    }

    IEnumerator WaitForSec()
    {
        yield return new WaitForSeconds(waitTime);
        textObject.SetActive(false);
        DoorLocked.SetActive(false);
        DoorUnlocked.SetActive(true);
        SwitchOff.SetActive(false);
        SwitchOn.SetActive(true);
        Destroy(this.gameObject);
    }
}
