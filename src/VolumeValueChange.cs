using UnityEngine;

public class VolumeValueChange : MonoBehaviour
{
    public AudioSource audioSrc;
    public float musicVolume = 1f;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Sets the global listener volume. musicVolume only mirrors the last value passed in.
    /// </summary>
    public void SetVolume(float vol)
    {
        musicVolume = vol;
        AudioListener.volume = musicVolume;
    }
}
