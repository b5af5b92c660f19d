/*
 * Counts Page-tagged items the player picks up by aiming within 5 units and holding Use, and once
 * all found at Awake are counted shows a final line and switches four objects. Update detects,
 * counts and destroys; OnGUI draws the icon and messages and launches coroutines that reset the
 * shared flags after 3 s.
 */
using UnityEngine;
using System.Collections;

public class Objective5Script : MonoBehaviour {
	public Texture2D textureIcon;
	public GUIStyle keyFont;
	public GUIStyle fontToUse;
    public GameObject ObjTrigger;
    public GameObject Obj2Trigger;
    public GameObject Obj3Trigger;
    public GameObject Obj4Trigger;

    private bool looking;
	private int collectedKeys;
	public AudioClip pickupSound;
	private GameObject[] keys;
	private int maxKeys;
	private bool keyCollected;
	private bool once;
	private bool once2;
    void Awake(){
		keys = GameObject.FindGameObjectsWithTag("Page");
		maxKeys = keys.Length;
	}
	
	void Update () {
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, 5.0f)) {
			if (hit.transform.tag == "Page") {
				looking = true;
				if(ControlFreak2.CF2Input.GetButton("Use")){
					AudioSource.PlayClipAtPoint(pickupSound, transform.position);
					keyCollected = true;
					// The count rests on pickups made, not on how many Page objects remain, since
					// the total was taken once at Awake.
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
					GUI.Label (new Rect (Screen.width / 100, Screen.height / 10, Screen.width, Screen.height), "Collected " + collectedKeys + "/" + maxKeys + " Pages" ,fontToUse);
					StartCoroutine(GUIcountdown());		
		}
		if(collectedKeys == maxKeys && !keyCollected && !once2){
			GUI.Label (new Rect (Screen.width / 100, Screen.height / -10, Screen.width, Screen.height), "All Pages Collected. Go To The Bedroom!" ,fontToUse);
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

	/// <summary>
	/// Switches objects 1 s after the final message appears, well before once2 ends the message at
	/// 3 s.
	/// </summary>
	IEnumerator waitForObj(){
        yield return new WaitForSeconds(1);
        ObjTrigger.SetActive(true);
        Obj2Trigger.SetActive(true);
        Obj3Trigger.SetActive(false);
        Obj4Trigger.SetActive(false);
    }
}
