/*
 * Turns this object's AudioSource on or off from the saved Music or Sound preference, according to
 * which flag is ticked. It rechecks every frame, so a changed setting applies at once.
 */
using UnityEngine;

public class MusicOrSound : MonoBehaviour {
    public bool Music;
    public bool Sound;
    AudioSource audioSource;
    bool musicOn;
    bool soundOn;

    // Use this for initialization
    void Start () {
        audioSource = GetComponent<AudioSource>();
        musicOn = PlayerPrefsX.GetBool("Music");
        soundOn = PlayerPrefsX.GetBool("Sound");
        if(Music == true)
        {
            audioSource.enabled = musicOn;
        }
        // If both flags are ticked, the Sound preference wins because it is applied last.
        if(Sound == true)
        {
            audioSource.enabled = soundOn;
        }
    }
	
	// Update is called once per frame
	void Update () {
        audioSource = GetComponent<AudioSource>();
        musicOn = PlayerPrefsX.GetBool("Music");
        soundOn = PlayerPrefsX.GetBool("Sound");
        if (Music == true)
        {
            audioSource.enabled = musicOn;
        }
        if (Sound == true)
        {
            audioSource.enabled = soundOn;
        }
    }
}
