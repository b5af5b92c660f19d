/*
 * While the Player stays in this trigger with Use held, turns on three assigned objects and then
 * destroys the zone.
 */
using UnityEngine;

public class NewTriggerKey : MonoBehaviour 
{    
    public GameObject ObjTrigger;
    public GameObject ObjTrigger1;
    public GameObject ObjTrigger2;

    //Destroys items if the player interact with them
    void OnTriggerStay(Collider other)
    {
		if(ControlFreak2.CF2Input.GetButton("Use")){
	        if(other.GetComponent<Collider>().tag == "Player")
	        {
	            ObjTrigger.SetActive(true);
				ObjTrigger1.SetActive(true);
	            ObjTrigger2.SetActive(true);
				Destroy(gameObject);
	        }	
		}
    }
}
