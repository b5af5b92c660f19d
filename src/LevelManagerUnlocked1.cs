/*
 * Locks or unlocks one level-select button. At start it compares ButtonSettings1's shared progress
 * with LevelNew: at or above it, the Button is interactable and Image1 is hidden; below it, the
 * Button is disabled and Image1 is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManagerUnlocked1 : MonoBehaviour
{
    public int LevelNew;
    private string LevelString1;
    public Image Image1;

    void Start()
    {
        // DeleteAll clears stored preferences but leaves ButtonSettings1.releasedLevelStatic1 as
        // it is in memory, so the check below is unaffected this session.
        if (ControlFreak2.CF2Input.GetKey ( KeyCode.P ))
        {
            PlayerPrefs.DeleteAll();
        }

        if (ButtonSettings1.releasedLevelStatic1 >= LevelNew)
        {
            Levelunlocked1();
        }
        else
        {
            Levellocked1();
        }
    }

    public void LevelSelect1(string _level1)
    {
        LevelString1 = _level1;
        SceneManager.LoadScene(LevelString1);
    }

    private void Levellocked1()
    {
        GetComponent<Button>().interactable = false;
        Image1.enabled = true;
    }

    private void Levelunlocked1()
    {
        GetComponent<Button>().interactable = true;
        Image1.enabled = false;
    }
}
