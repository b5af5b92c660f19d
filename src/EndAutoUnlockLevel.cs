/*
 * Ends a level without player input. Every frame it sets the animator's FadeOut trigger and raises
 * the "Level" preference, which the other end-level scripts also use, to releasedLevel. The scene
 * changes only when OnFadeComplete is called, which then loads nextLevel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndAutoUnlockLevel : MonoBehaviour
{
    public int releasedLevel;
    public string nextLevel;
    public static int releasedLevelStatic = 1;
    public Animator animator;
    /// <summary>
    /// The coroutine lowers this by one every 0.1 seconds, so 5 reaches 0 after about half a second
    /// and keeps decreasing.
    /// </summary>
    public int timeLeft = 5;

    void Awake()
    {
        if (PlayerPrefs.HasKey("Level"))
        {
            releasedLevelStatic = PlayerPrefs.GetInt("Level", releasedLevelStatic);
        }
    }

    void Start()
    {
        StartCoroutine(LoseTime());
    }

    void Update()
    {
        FadeToLevel();

        // This runs each frame, so while the static equals releasedLevel the preference is written
        // every frame.
        if (releasedLevelStatic <= releasedLevel)
        {
            releasedLevelStatic = releasedLevel;
            PlayerPrefs.SetInt("Level", releasedLevelStatic);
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

    IEnumerator LoseTime()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            timeLeft--;

        }
    }
}
