/*
 * Ends a level when the Use button is held while a Player-tagged collider is inside the trigger.
 * It sets the animator's FadeOut trigger and raises the shared "Level" preference to
 * releasedLevel. OnFadeComplete loads nextLevel; setting the trigger does not change the scene by
 * itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndUnlockLevel : MonoBehaviour
{
    public int releasedLevel;
    public string nextLevel;
    public static int releasedLevelStatic = 1;
    public Animator animator;

    void Awake()
    {
        if (PlayerPrefs.HasKey("Level"))
        {
            releasedLevelStatic = PlayerPrefs.GetInt("Level", releasedLevelStatic);
        }
    }

    void OnTriggerStay ( Collider other ) {
        if ( ControlFreak2.CF2Input.GetButton ("Use") && other.gameObject.GetComponent<Collider>().tag == "Player")
        {
            FadeToLevel();

            // Example: with a stored 3 and releasedLevel 2 nothing changes. With releasedLevel 4,
            // both the static and the preference become 4.
            if (releasedLevelStatic <= releasedLevel)
            {
                releasedLevelStatic = releasedLevel;
                PlayerPrefs.SetInt("Level", releasedLevelStatic);
            }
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

    public void ButtonMenu()
    {
        SceneManager.LoadScene("MenuLevel");
    }
}
