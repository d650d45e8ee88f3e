/*
 * Copies the hazard and headlight toggles onto the scene's CarScript each frame, reloads scenes,
 * and steps the camera index that CameraSelected reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMainScript : MonoBehaviour {
    CarScript car;
    public Toggle DangerLight;
    public Toggle Light;
    public int camnum;
    public int camsize;

	// Use this for initialization
	void Start () {
        car = FindObjectOfType<CarScript>().GetComponent<CarScript>();
	}
	
	// Update is called once per frame
	void Update () {
        car.DangerLight = DangerLight.isOn;
        car.Light.SetActive(Light.isOn);
	}

    public void Menu()
    {
        Application.LoadLevel("Menu");
    }
    public void Restart()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    public void Cam()
    {
        camnum += 1;
        // Wraps to 0 once camnum reaches camsize, so 3 cameras cycle 0, 1, 2, 0.
        if(camnum == camsize)
        {
            camnum = 0;
        }
    }
}
