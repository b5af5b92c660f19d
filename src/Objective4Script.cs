/*
 * Counts Crowbar-tagged pickups made by facing one within 5 units and holding Use; when the count
 * reaches the number found at Awake, shows a closing line and switches three objects. Update
 * raycasts and counts, OnGUI draws feedback, and coroutines with 3 s delays clear the flags Update
 * and OnGUI share.
 */
using UnityEngine;
using System.Collections;

public class Objective4Script : MonoBehaviour {
	public Texture2D textureIcon;
	public GUIStyle keyFont;
	public GUIStyle fontToUse;
    public GameObject ObjTrigger;
    public GameObject Obj2Trigger;
    public GameObject Obj3Trigger;

    private bool looking;
	private int collectedKeys;
	public AudioClip pickupSound;
	private GameObject[] keys;
	private int maxKeys;
	private bool keyCollected;
	private bool once;
	private bool once2;
    void Awake(){
		keys = GameObject.FindGameObjectsWithTag("Crowbar");
		maxKeys = keys.Length;
	}
	
	void Update () {
		RaycastHit hit;
		// The ray runs 5 units from this transform along its forward axis; anything else it hits
		// first blocks the pickup and hides the icon.
		if (Physics.Raycast(transform.position, transform.forward, out hit, 5.0f)) {
			if (hit.transform.tag == "Crowbar") {
				looking = true;
				if(ControlFreak2.CF2Input.GetButton("Use")){
					AudioSource.PlayClipAtPoint(pickupSound, transform.position);
					keyCollected = true;
					Destroy(hit.transform.gameObject);
					if(!once){
					once = true;
					collectedKeys += 1;
				}
			}
		} else {
			looking = false;
			}
		} else {
			looking = false;
		}
	}	
	void OnGUI () {
		if (looking) {
			GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height / 2, Screen.width / 20, Screen.width / 20), textureIcon); 
		}
		if (keyCollected) {
					GUI.Label (new Rect (Screen.width / 100, Screen.height / 10, Screen.width, Screen.height), "Collected " + collectedKeys + "/" + maxKeys + " Crowbar" ,fontToUse);
					StartCoroutine(GUIcountdown());		
		}
		// With one crowbar the tally reads 1/1 for about 3 s, then this line shows for about 3 s
		// until once2 is set.
		if(collectedKeys == maxKeys && !keyCollected && !once2){
			GUI.Label (new Rect (Screen.width / 100, Screen.height / -10, Screen.width, Screen.height), "Crowbar Collected. Go To The Apartment!" ,fontToUse);
			StartCoroutine(waitForObj());
			StartCoroutine(GUIcountdown2());		
		}
    }
	IEnumerator GUIcountdown(){
		once = false;
		yield return new WaitForSeconds(3);
		keyCollected = false;
	}
	IEnumerator GUIcountdown2(){
		yield return new WaitForSeconds(3);
		once2 = true;
	}

	IEnumerator waitForObj(){
        yield return new WaitForSeconds(1);
        ObjTrigger.SetActive(true);
        Obj2Trigger.SetActive(true);
        Obj3Trigger.SetActive(false);
    }
}
