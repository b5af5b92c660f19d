using UnityEngine;

public class NewTriggerKeyOBJ : MonoBehaviour 
{    
    public GameObject ObjTrigger;
    
    //Destroys items if the player interact with them
    void OnTriggerEnter(Collider other)
    {
        // Fires when the Player enters, then the zone removes itself.
        if(other.GetComponent<Collider>().tag == "Player")
        {
            ObjTrigger.SetActive(true);
            Destroy(gameObject);
        }
    }
}
