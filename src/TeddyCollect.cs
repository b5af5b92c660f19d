using UnityEngine;
using System.Collections;
using UnityEngine.Events;
using ControlFreak2;

/// <summary>
/// Picks up this object when a "Player" collider stays in its trigger while "Use" is held. It plays
/// teddySound and invokes onDie, then destroys itself after 0.1 seconds.
/// </summary>
public class TeddyCollect : MonoBehaviour {

    public AudioClip teddySound;

    public UnityEvent onDie;

    Collider m_Collider;

	// Use this for initialization
	void Start () {
        m_Collider = GetComponent<Collider>();
	}

    void OnTriggerStay(Collider other)
    {
        if (CF2Input.GetButton("Use"))
        {
            if (other.gameObject.tag == "Player")
            {
                // The collider is switched off before anything else, so the pickup fires only once
                // during the delay.
                m_Collider.enabled = false;

                StartCoroutine(waitForAnim());
                AudioSource.PlayClipAtPoint(teddySound, transform.position);
                onDie.Invoke();
            }
        }
    }

    IEnumerator waitForAnim()
    {
        // The object is removed 0.1 seconds later rather than in the same frame.
        yield return new WaitForSeconds(0.1f);
        Destroy(gameObject);
    }

}
