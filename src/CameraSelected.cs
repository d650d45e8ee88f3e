/*
 * Shows only the camera at index GameMainScript.camnum and hides the rest. Start also reports the
 * array length as camsize so that GameMainScript.Cam can wrap around.
 */
using UnityEngine;

public class CameraSelected : MonoBehaviour {
    public GameObject[] Cameras;
    private GameMainScript game;

    // Use this for initialization
    void Start()
    {
        game = FindObjectOfType<GameMainScript>().GetComponent<GameMainScript>();

        for (int i = 0; i < Cameras.Length; i++)
        {
            Cameras[game.camnum].SetActive(true);
            if (game.camnum > i)
            {
                Cameras[i].SetActive(false);
            }
            if (game.camnum < i)
            {
                Cameras[i].SetActive(false);
            }
        }
        game.camsize = Cameras.Length;
    }

    // Update is called once per frame
    void Update()
    {
        // This runs again every frame, so a camnum changed by Cam takes effect on the next frame.
        for (int i = 0; i < Cameras.Length; i++)
        {
            Cameras[game.camnum].SetActive(true);
            if (game.camnum > i)
            {
                Cameras[i].SetActive(false);
            }
            if (game.camnum < i)
            {
                Cameras[i].SetActive(false);
            }
        }
    }
}
