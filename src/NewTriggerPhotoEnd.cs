/*
 * While the Player stays here holding Use, hides the photo trigger, shows the end trigger and a
 * text, then waits waitTime seconds before removing the zone.
 */
using UnityEngine;
using System.Collections;

public class NewTriggerPhotoEnd : MonoBehaviour 
{
	public GameObject PhotoTrigger;	  
	public GameObject EndTrigger;    
    public GameObject TextObj;

    public int waitTime;
   
    //Destroys items if the player interact with them
    void OnTriggerStay(Collider other)
    {
		if(ControlFreak2.CF2Input.GetButton("Use")){
	        if(other.GetComponent<Collider>().tag == "Player")
	        {
					PhotoTrigger.SetActive(false);
					EndTrigger.SetActive(true);
	                TextObj.SetActive(true);
				StartCoroutine(WaitForSec());
	        }
		}
    }

	IEnumerator WaitForSec(){
		yield return new WaitForSeconds(waitTime);
		// The text is hidden just before the zone is destroyed, so it stays visible for waitTime
		// seconds.
		TextObj.SetActive(false);
		Destroy (gameObject);
	}
}
