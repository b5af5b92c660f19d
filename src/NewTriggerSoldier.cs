using UnityEngine;

public class NewTriggerSoldier : MonoBehaviour 
{		
    
    public GameObject ObjTrigger;
    public GameObject ObjTrigger2;
  
    void OnTriggerStay(Collider other)
    {
		// Any collider inside with Use held makes the swap; the zone stays, so it can repeat.
		if(ControlFreak2.CF2Input.GetButton("Use")){
	                    ObjTrigger.SetActive(false);
	                    ObjTrigger2.SetActive(true);
		}
    }
}
