/*
 * Counts Present-tagged items the player collects by aiming within 5 units and holding Use, and
 * when the count matches the total found at Awake shows a closing line, enables three objects and
 * disables a fourth. Update raycasts and counts; OnGUI draws feedback; coroutines reset the flags
 * after 3 s.
 */
using UnityEngine;
using System.Collections;

public class ObjectiveCS : MonoBehaviour {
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
		keys = GameObject.FindGameObjectsWithTag("Present");
		maxKeys = keys.Length;
	}
	
	void Update () {
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, 5.0f)) {
			if (hit.transform.tag == "Present") {
				looking = true;
				if(ControlFreak2.CF2Input.GetButton("Use")){
					AudioSource.PlayClipAtPoint(pickupSound, transform.position);
					// A pickup needs Use held on a frame the ray is on a present; holding it while
					// sweeping across several collects each in turn.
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
					// The tally text starts at (19, 108) on 1920 by 1080 and stays while
					// keyCollected holds, about 3 s after the last pickup.
					GUI.Label (new Rect (Screen.width / 100, Screen.height / 10, Screen.width, Screen.height), "Collected " + collectedKeys + "/" + maxKeys + " Christmas Presents" ,fontToUse);
					StartCoroutine(GUIcountdown());		
		}
		if(collectedKeys == maxKeys && !keyCollected && !once2){
			GUI.Label (new Rect (Screen.width / 100, Screen.height / -10, Screen.width, Screen.height), "All Christmas Presents Collected. Merry Christmas!" ,fontToUse);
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
        Obj3Trigger.SetActive(true);
        Obj4Trigger.SetActive(false);
    }
}
