using UnityEngine;

public class NewTriggerKey1 : MonoBehaviour 
{
    
    
    public GameObject ObjTrigger;
    public GameObject ObjTrigger1;


    void OnTriggerStay(Collider other)
    {
    	// Only the Player inside counts, and the zone stays, so this repeats while Use is held.
    	if(ControlFreak2.CF2Input.GetButton("Use") && other.GetComponent<Collider>().tag == "Player"){
                    ObjTrigger.SetActive(true);
                    ObjTrigger1.SetActive(true);
            }
        }
}
