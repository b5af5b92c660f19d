using UnityEngine;

public class NewTriggerObjective3 : MonoBehaviour 
{    
    public GameObject ObjTrigger;
    public GameObject ObjTrigger2;

    //Destroys items if the player interact with them
    void OnTriggerEnter(Collider other)
    {
        // The Player's entry fires this once; the zone then removes itself.
        if(other.GetComponent<Collider>().tag == "Player")
        {
	            ObjTrigger.SetActive(true);
				ObjTrigger2.SetActive(true);
				Destroy(gameObject);
        }
    }
}
