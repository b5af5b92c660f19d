/*
 * Saves a civilian when a "Player" collider stays in the trigger while "Use" is held. It fires the
 * IsHappy animator trigger, plays saveSound and invokes onDie, then destroys the object after
 * three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Events;
using ControlFreak2;

public class SaveCivilian : MonoBehaviour {

    public UnityEvent onDie;

    public AudioClip saveSound;

    public Animator animator;

    Collider m_Collider;

    // Use this for initialization
    void Start()
    {
        m_Collider = GetComponent<Collider>();
        // Start replaces any assigned animator with the Animator on this same object.
        animator = gameObject.GetComponent<Animator>();
    }

    void OnTriggerStay(Collider other)
    {
        if (CF2Input.GetButton("Use"))
        {
            if (other.gameObject.tag == "Player")
            {
                // Disabling the collider stops further OnTriggerStay calls, so the save cannot
                // repeat during the wait.
                m_Collider.enabled = false;
                animator.SetTrigger("IsHappy");

                StartCoroutine(waitForAnim());
                AudioSource.PlayClipAtPoint(saveSound, transform.position);
                onDie.Invoke();
            }
        }
    }

    IEnumerator waitForAnim()
    {
        // The three-second delay leaves time for the IsHappy animation before removal.
        yield return new WaitForSeconds(3);
        Destroy(gameObject);
    }

}
