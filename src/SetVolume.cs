/*
 * Persists music volume. Start restores the slider from "MusicVolume", defaulting to 0.75, and
 * SetLevel saves a new value and applies it to AudioListener.volume.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SetVolume : MonoBehaviour
{
    public AudioMixer mixer;
    public Slider slider;

    public void Start() {
        // Setting value raises the slider's onValueChanged, so if SetLevel is wired to it, the
        // saved volume is applied at start.
        slider.value = PlayerPrefs.GetFloat("MusicVolume", 0.75f);
    }

    public void SetLevel (float sliderValue) {
        PlayerPrefs.SetFloat("MusicVolume", sliderValue);
        AudioListener.volume = sliderValue;
    }
}
