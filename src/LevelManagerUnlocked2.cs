/*
 * Locks or unlocks one level-select button against ButtonSettings2's shared progress. LevelSelect2
 * loads whatever scene name the button passes in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManagerUnlocked2 : MonoBehaviour
{
    public int LevelNew2;
    private string LevelString2;
    public Image Image2;

    void Start()
    {
        // Example: with progress 5, a LevelNew2 of 5 unlocks the button and a LevelNew2 of 6 locks
        // it.
        if (ButtonSettings2.releasedLevelStatic2 >= LevelNew2)
        {
            Levelunlocked2();
        }
        else
        {
            Levellocked2();
        }
    }

    public void LevelSelect2(string _level2)
    {
        LevelString2 = _level2;
        SceneManager.LoadScene(LevelString2);
    }

    private void Levellocked2()
    {
        GetComponent<Button>().interactable = false;
        Image2.enabled = true;
    }

    private void Levelunlocked2()
    {
        GetComponent<Button>().interactable = true;
        Image2.enabled = false;
    }
}
