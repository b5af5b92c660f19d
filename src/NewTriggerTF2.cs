/*
 * When the Player enters, shows the first, third and fourth objects and hides the second; the zone
 * is not destroyed, so re-entry repeats it.
 */
using UnityEngine;

public class NewTriggerTF2 : MonoBehaviour 
{   
    
    public GameObject ObjTrigger;
    public GameObject ObjTrigger2;
    public GameObject ObjTrigger3;
    public GameObject ObjTrigger4;
    void OnTriggerEnter(Collider other)
    {
        if(other.GetComponent<Collider>().tag == "Player")
        {
            ObjTrigger.SetActive(true);
			ObjTrigger2.SetActive(false);
			ObjTrigger3.SetActive(true);
            ObjTrigger4.SetActive(true);
        }
    }
}
