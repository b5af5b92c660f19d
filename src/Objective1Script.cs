/*
 * Counts pills the player collects by aiming at them within 5 units and holding Use, then switches
 * scene objects when every tagged pill is counted. Update raycasts, counts and destroys; OnGUI
 * draws the aim icon, tally and final message, and its coroutines clear the shared flags after
 * fixed delays.
 */
using UnityEngine;
using System.Collections;

public class Objective1Script : MonoBehaviour {
	public Texture2D textureIcon;
	public GUIStyle keyFont;
	public GUIStyle fontToUse;
    public GameObject ObjTrigger1;
    public GameObject ObjTrigger2;
    public GameObject ObjTrigger3;

    private bool looking;
	private int collectedKeys;
	public AudioClip pickupSound;
	private GameObject[] keys;
	private int maxKeys;
	private bool keyCollected;
	private bool once;
	private bool once2;
    void Awake(){
		// The total is fixed here; with no Pill-tagged objects it is 0 and the final message shows
		// at once.
		keys = GameObject.FindGameObjectsWithTag("Pill");
		maxKeys = keys.Length;
	}
	
	void Update () {
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, 5.0f)) {
			if (hit.transform.tag == "Pill") {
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
					GUI.Label (new Rect (Screen.width / 100, Screen.height / 10, Screen.width, Screen.height), "Collected " + collectedKeys + "/" + maxKeys + " Pills" ,fontToUse);
					StartCoroutine(GUIcountdown());		
		}
		// Runs only after the tally clears: the last pickup's tally shows for about 2 s, then this
		// message for about 2 s more, with objects switching 1 s into it.
		if(collectedKeys == maxKeys && !keyCollected && !once2){
			GUI.Label (new Rect (Screen.width / 100, Screen.height / -10, Screen.width, Screen.height), "All Pills Collected. Go Home!" ,fontToUse);
			StartCoroutine(waitForObj());
			StartCoroutine(GUIcountdown2());		
		}
    }
	IEnumerator GUIcountdown(){
		once = false;
		yield return new WaitForSeconds(2);
		keyCollected = false;
	}
	IEnumerator GUIcountdown2(){
		yield return new WaitForSeconds(2);
		once2 = true;
	}

	IEnumerator waitForObj(){
        yield return new WaitForSeconds(1);
        ObjTrigger1.SetActive(false);
        ObjTrigger2.SetActive(true);
        ObjTrigger3.SetActive(true);
	}
}
