using UnityEngine;

public class NewTriggerKeyOBJ : MonoBehaviour 
{    
    public GameObject ObjTrigger;
    
    //Destroys items if the player interact with them
    void OnTriggerEnter(Collider other)
    {
        // Fires for any entering collider, then the zone removes itself.
        ObjTrigger.SetActive(true);
        Destroy(gameObject);
    }
}
