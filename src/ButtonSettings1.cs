/*
 * Keeps the highest released level in a static that survives scene loads and reloads it from the
 * "LevelNew" preference. LevelManagerUnlocked1 reads this static to lock or unlock its menu
 * buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonSettings1 : MonoBehaviour
{
    public int releasedLevel1;
    public string nextLevel1;
    public static int releasedLevelStatic1 = 16;

    private void Awake()
    {
        if (PlayerPrefs.HasKey("LevelNew"))
        {
            releasedLevelStatic1 = PlayerPrefs.GetInt("LevelNew", releasedLevelStatic1);
        }
    }

    public void ButtonNextLevel1()
    {
        // LoadScene takes effect on the next frame, so the progress check below still runs.
        SceneManager.LoadScene(nextLevel1);

        // Progress only rises. An equal value rewrites the same number, and a lower releasedLevel1
        // changes nothing.
        if (releasedLevelStatic1 <= releasedLevel1)
        {
            releasedLevelStatic1 = releasedLevel1;
            PlayerPrefs.SetInt("LevelNew", releasedLevelStatic1);
        }
    }

    public void ButtonMenu1()
    {
        SceneManager.LoadScene("level0");
    }
}
