/*
 * Counts Page-tagged items the player picks up by facing them within 5 units and holding Use, and
 * after all are counted enables one object and disables two. Update handles the raycast and
 * pickup; OnGUI shows the aim icon, the running tally and the final line, with coroutines timing
 * when each disappears.
 */
using UnityEngine;
using System.Collections;

public class Objective3Script : MonoBehaviour {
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
		keys = GameObject.FindGameObjectsWithTag("Page");
		// Only objects that are active and carry the tag at Awake count toward the total.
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
			// Screen.height / -10 is integer division: at a height of 1080 the label box starts at
			// y = -108, above the top edge.
			GUI.Label (new Rect (Screen.width / 100, Screen.height / -10, Screen.width, Screen.height), "All Pages Collected. Go To The Apartement!" ,fontToUse);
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

	/// <summary>
	/// OnGUI can start this many times while the message shows, but each copy sets the same states,
	/// so the repeats change nothing.
	/// </summary>
	IEnumerator waitForObj(){
        yield return new WaitForSeconds(1);
        ObjTrigger.SetActive(true);
        Obj2Trigger.SetActive(false);
        Obj3Trigger.SetActive(false);
    }
}
