/*
 * Shows the hand icon while an object tagged "Player" is inside this trigger and hides it on exit.
 * The icon starts hidden.
 */
using UnityEngine;

public class ShowUseIcon : MonoBehaviour {

    public GameObject handIconObject;

	void Start () {

        handIconObject.SetActive(false);

	}

    private void OnTriggerEnter(Collider player)
    {
        if (player.gameObject.tag == "Player")
        {
            handIconObject.SetActive(true);
        }
    }

    private void OnTriggerExit(Collider player)
    {
        if (player.gameObject.tag == "Player")
        {
            handIconObject.SetActive(false);
        }
    }
}
