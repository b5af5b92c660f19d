/*
 * Casts a ray 5 units along this transform's forward axis every frame and shows the hand icon
 * while it hits an object tagged "Objective". Holding "Use" then plays objSound, destroys that
 * object, hides the icon and invokes onDie. Any other hit, or no hit at all, hides the icon.
 */
using UnityEngine;
using UnityEngine.Events;
using ControlFreak2;

public class MissionRaycast : MonoBehaviour {

    public UnityEvent onDie;

    public AudioClip objSound;

    bool looking = false;


    public GameObject handIconObject;

    void Awake()
    {
    }


    void Update () {
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.forward, out hit, 5))
        {
            if (hit.transform.tag == "Objective")
            {
                handIconObject.SetActive(true);
                looking = true;
                // GetButton is true on every frame the button is held. The object is destroyed on
                // the first such frame, so the next ray no longer hits it.
                if (CF2Input.GetButton("Use"))
                {
                    AudioSource.PlayClipAtPoint(objSound, transform.position);
                    Destroy(hit.transform.gameObject);
                    handIconObject.SetActive(false);
                    onDie.Invoke();
                }
            }
            else
            {
                handIconObject.SetActive(false);
                looking = false;
            }
        }
        else
        {
            handIconObject.SetActive(false);
            looking = false;
        }
    }

}
