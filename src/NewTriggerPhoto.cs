/*
 * While the Player stays in this trigger holding Use, hides the first object, shows the other
 * three, and starts a timer that destroys the zone after waitTime seconds.
 */
using UnityEngine;
using System.Collections;

public class NewTriggerPhoto : MonoBehaviour 
{    
    
    public GameObject ObjTrigger1;
    public GameObject ObjTrigger2;
    public GameObject ObjTrigger3;
    public GameObject ObjTrigger4;

    /// <summary>
    /// An int, so the delay can only be whole seconds.
    /// </summary>
    public int waitTime;
   
    //Destroys items if the player interact with them
    void OnTriggerStay(Collider other)
    {
		if(ControlFreak2.CF2Input.GetButton("Use")){
	        if(other.GetComponent<Collider>().tag == "Player")
	        {
	                    ObjTrigger1.SetActive(false);
	                    ObjTrigger2.SetActive(true);
	                    ObjTrigger3.SetActive(true);
	                    ObjTrigger4.SetActive(true);
				StartCoroutine(WaitForSec());
	        }
		}
    }

	IEnumerator WaitForSec(){
		yield return new WaitForSeconds(waitTime);
		Destroy (gameObject);
	}
}
