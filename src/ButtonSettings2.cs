/*
 * Keeps the highest released level in a static that survives scene loads and reloads it from the
 * "LevelNew2" preference. LevelManagerUnlocked2 reads this static to lock or unlock its menu
 * buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonSettings2 : MonoBehaviour
{
    public int releasedLevel2;
    public string nextLevel2;
    public static int releasedLevelStatic2 = 21;

    private void Awake()
    {
        if (PlayerPrefs.HasKey("LevelNew2"))
        {
            releasedLevelStatic2 = PlayerPrefs.GetInt("LevelNew2", releasedLevelStatic2);
        }
    }

    public void ButtonNextLevel2()
    {
        // LoadScene takes effect on the next frame, so the progress check below still runs.
        SceneManager.LoadScene(nextLevel2);

        // Progress only rises. An equal value rewrites the same number, and a lower releasedLevel2
        // changes nothing.
        if (releasedLevelStatic2 <= releasedLevel2)
        {
            releasedLevelStatic2 = releasedLevel2;
            PlayerPrefs.SetInt("LevelNew2", releasedLevelStatic2);
        }
    }

    public void ButtonMenu2()
    {
        SceneManager.LoadScene("level0");
    }
}
