using UnityEngine;

public class NewTriggerObjective3 : MonoBehaviour 
{    
    public GameObject ObjTrigger;
    public GameObject ObjTrigger2;

    //Destroys items if the player interact with them
    void OnTriggerEnter(Collider other)
    {
	            // Any entering collider fires this once; the zone then removes itself.
	            ObjTrigger.SetActive(true);
				ObjTrigger2.SetActive(true);
				Destroy(gameObject);
    }
}
