using UnityEngine;

public class NewTriggerSoldier : MonoBehaviour 
{		
    
    public GameObject ObjTrigger;
    public GameObject ObjTrigger2;
  
    void OnTriggerStay(Collider other)
    {
		// The Player inside with Use held makes the swap; the zone stays, so it can repeat.
		if(ControlFreak2.CF2Input.GetButton("Use") && other.GetComponent<Collider>().tag == "Player"){
	                    ObjTrigger.SetActive(false);
	                    ObjTrigger2.SetActive(true);
		}
    }
}
