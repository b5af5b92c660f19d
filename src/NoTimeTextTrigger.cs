/*
 * Hides textObject at start and shows it when a Player-tagged collider enters. Nothing here hides
 * it again.
 */
using UnityEngine;

public class NoTimeTextTrigger : MonoBehaviour
{
    public GameObject textObject;

    private void Start()
    {
        textObject.SetActive(false);
    }

    void OnTriggerEnter(Collider player) {
        if(player.gameObject.tag == "Player") {
            textObject.SetActive(true);
        }
    }
}
