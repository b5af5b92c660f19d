/*
 * Loads the scene named by the string passed to LevelSelect, after storing that name in
 * LevelString.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadJackMapExplore : MonoBehaviour {

    public int Level;
    string LevelString;

    void Start()
    {
    }

    public void LevelSelect(string _level)
    {
        LevelString = _level;
        SceneManager.LoadScene(LevelString);
    }
}
