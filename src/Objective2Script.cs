/*
 * Tracks pickups of Object-tagged items the player aims at within 5 units while holding Use, and
 * once all are counted shows a closing message and switches five scene objects. Update does the
 * raycast, count and destroy; OnGUI reads the flags to draw feedback and starts coroutines that
 * reset them later.
 */
using UnityEngine;
using System.Collections;

public class Objective2Script : MonoBehaviour {
	public Texture2D textureIcon;
	public GUIStyle keyFont;
	public GUIStyle fontToUse;
    public GameObject ObjTrigger;
    public GameObject Obj1Trigger;
    public GameObject Obj1aTrigger;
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
		keys = GameObject.FindGameObjectsWithTag("Object");
		maxKeys = keys.Length;
	}
	
	void Update () {
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, 5.0f)) {
			if (hit.transform.tag == "Object") {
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
			// The icon is square, Screen.width / 20 per side, with its top-left corner at screen
			// centre: 96 by 96 at (960, 540) on 1920 by 1080.
			GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height / 2, Screen.width / 20, Screen.width / 20), textureIcon); 
		}
		if (keyCollected) {
					GUI.Label (new Rect (Screen.width / 100, Screen.height / 10, Screen.width, Screen.height), "Collected " + collectedKeys + "/" + maxKeys + " Objects" ,fontToUse);
					// This coroutine clears once before its first yield, so once is reset in the
					// same frame Update set it; keyCollected falls 2 s later.
					StartCoroutine(GUIcountdown());		
		}
		if(collectedKeys == maxKeys && !keyCollected && !once2){
			GUI.Label (new Rect (Screen.width / 100, Screen.height / -10, Screen.width, Screen.height), "All Objects Collected. Go To The Subway!." ,fontToUse);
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
        ObjTrigger.SetActive(true);
        Obj1Trigger.SetActive(true);
        Obj1aTrigger.SetActive(true);
        Obj2Trigger.SetActive(false);
        Obj3Trigger.SetActive(false);
    }
}
