/*
 * Sets the time scale to 1 at start, clearing any zero scale left from a pause.
 */
using UnityEngine;

public class PlayAnim : MonoBehaviour {


	void Start(){
        Time.timeScale = 1;
    }
}
