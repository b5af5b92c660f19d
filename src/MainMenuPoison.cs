/*
 * Handles main menu actions. PlayGame deactivates the menu sound object and sets timeScale to 0,
 * asks Unity Ads to show an ad, then reactivates the sound and sets timeScale to 1 within the same
 * call.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MainMenuPoison : MonoBehaviour
{
    public GameObject MMSound;

    public void PlayGame()
    {
        PauseGame();
        ShowAds();
        ResumeGame();
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    public void PauseGame()
    {
        MMSound.SetActive(false);
        Time.timeScale = 0f;
    }

    public void ResumeGame()
    {
        MMSound.SetActive(true);
        Time.timeScale = 1f;
    }

    public void ShowAds()
    {
        Advertisement.Show();
    }
}
