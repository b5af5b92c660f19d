/*
 * Uses the same hold-Use-inside trigger as the other end-level scripts but saves no progress. It
 * only sets FadeOut, and OnFadeComplete loads nextLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndUnlockLevelNew : MonoBehaviour
{
    public string nextLevel;
    public Animator animator;

    void Awake()
    {
        
    }

    public void OnTriggerStay(Collider other)
    {
        if (ControlFreak2.CF2Input.GetButton("Use") && other.gameObject.GetComponent<Collider>().tag == "Player")
        {
            FadeToLevel();
        }
    }

    public void FadeToLevel()
    {
        animator.SetTrigger("FadeOut");
    }

    public void OnFadeComplete()
    {
        SceneManager.LoadScene(nextLevel);
    }
    
}
