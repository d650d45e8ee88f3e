using UnityEngine;

/// <summary>
/// Turns the AudioSource on or off from the saved "Music" or "Sound" flag; when both boxes are
/// ticked, Sound wins.
/// </summary>
public class MusicOrSound : MonoBehaviour {
    public bool Music;
    public bool Sound;
    AudioSource audi;
    bool m;
    bool s;

    // Use this for initialization
    void Start () {
        audi = GetComponent<AudioSource>();
        m = PlayerPrefsX.GetBool("Music");
        s = PlayerPrefsX.GetBool("Sound");
        if(Music == true)
        {
            audi.enabled = m;
        }
        if(Sound == true)
        {
            audi.enabled = s;
        }
    }
	
	// Update is called once per frame
	void Update () {
        audi = GetComponent<AudioSource>();
        // Read every frame so a settings change applies without reloading; an unset flag reads
        // false and mutes.
        m = PlayerPrefsX.GetBool("Music");
        s = PlayerPrefsX.GetBool("Sound");
        if (Music == true)
        {
            audi.enabled = m;
        }
        if (Sound == true)
        {
            audi.enabled = s;
        }
    }
}
