using UnityEngine;
using System.Collections;

/// <summary>
/// Holds one car's saved look and plate numbers, keyed in PlayerPrefs by ID so each car keeps its
/// own values.
/// </summary>
public class CarScript : MonoBehaviour {
    public string ID;
    public Hood Hood;
    public Bumper Bumper;
    public Material BodyColor;
    public string NumberAZ;
    public string NumberRU;
    public bool DangerLight;
    public GameObject DLight;
    public GameObject BrakeLight;
    public GameObject Light;
    bool saved;

    // Use this for initialization
    void Start () {
        // The flag is only set after a first Update, so a car that was never shown keeps its
        // Inspector defaults instead of zeroed prefs.
        saved = PlayerPrefsX.GetBool(ID + "156s6d19d11sasw156");
        if(saved == true){
            BodyColor.color = PlayerPrefsX.GetColor(ID + "BodyColor5598");
            NumberAZ = PlayerPrefs.GetString(ID + "15191s19");
            NumberRU = PlayerPrefs.GetString(ID + "15191s65");
        }
        // Starts the hazard-light blink cycle.
        StartCoroutine(DLOff());
	}
	
	// Update is called once per frame
	void Update () {
        // Writes the flag, body colour and plate numbers every frame, so the last values before
        // leaving the scene are what get loaded next time.
        saved = true;
        PlayerPrefsX.SetBool(ID + "156s6d19d11sasw156",saved);
        PlayerPrefsX.SetColor(ID + "BodyColor5598", BodyColor.color);
        PlayerPrefs.SetString(ID + "15191s19",NumberAZ);
        PlayerPrefs.SetString(ID + "15191s65", NumberRU);
	}
    
    /// <summary>
    /// DLOff and DLOn restart each other, giving a 0.5 s off / 0.5 s on blink for as long as the
    /// object runs.
    /// </summary>
    IEnumerator DLOff()
    {
        yield return new WaitForSeconds(0.5f);
        DLight.gameObject.SetActive(false);
        StartCoroutine(DLOn());
    }

    IEnumerator DLOn()
    {
        yield return new WaitForSeconds(0.5f);
        // Only turns the light on while DangerLight is set; with it off, the light stays hidden
        // after the next DLOff.
        if(DangerLight == true)
        {
            DLight.gameObject.SetActive(true);
        }
        StartCoroutine(DLOff());
    }
}
