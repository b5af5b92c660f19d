/*
 * Fires on entry rather than on a held button. Any Player-tagged collider entering the trigger
 * sets FadeOut and raises the shared "Level" preference to releasedLevel if the static is not
 * already higher.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnterUnlockLevel : MonoBehaviour
{
    public int releasedLevel;
    public string nextLevel;
    /// <summary>
    /// Each class has its own copy of this static, but Awake refreshes it from the "Level"
    /// preference that all the end-level scripts share.
    /// </summary>
    public static int releasedLevelStatic = 1;
    public Animator animator;

    void Awake()
    {
        if (PlayerPrefs.HasKey("Level"))
        {
            releasedLevelStatic = PlayerPrefs.GetInt("Level", releasedLevelStatic);
        }
    }

    void OnTriggerEnter ( Collider other ) {
        if (other.gameObject.GetComponent<Collider>().tag == "Player")
        {
            FadeToLevel();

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
