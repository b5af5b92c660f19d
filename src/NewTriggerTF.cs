/*
 * When the Player enters, shows the first and third objects and hides the second; the zone
 * remains, so each entry repeats this.
 */
using UnityEngine;

public class NewTriggerTF : MonoBehaviour 
{    
    
    public GameObject ObjTrigger;
    public GameObject ObjTrigger2;
    public GameObject ObjTrigger3;
    
    void OnTriggerEnter(Collider other)
    {
        if(other.GetComponent<Collider>().tag == "Player")
        {
            ObjTrigger.SetActive(true);
			ObjTrigger2.SetActive(false);
			ObjTrigger3.SetActive(true);
        }
    }
}
