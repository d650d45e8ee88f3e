/*
 * Keeps one hood variant active, chosen by num. On start it restores the hood colour and index
 * from PlayerPrefs, keyed by the car's ID, only when the saved flag is set. HoodUI changes num
 * every frame and writes the saved values.
 */
using UnityEngine;

public class Hood : MonoBehaviour {
    public Material Color;
    public GameObject[] Hoods;
    public CarScript cars;
    public int num;
    public int ns;
    bool saved;
    // Use this for initialization
    void Start () {
        // The flag is set by HoodUI.Ok with the data, so until then the Inspector values stay.
        saved = PlayerPrefsX.GetBool(cars.ID + "ds1c65c16w81vc1c1");
        if(saved == true){
            Color.color = PlayerPrefsX.GetColor(cars.ID + "HoodColor189");

            // The loaded index is used directly into Hoods, so it must be below Hoods.Length.
            num = PlayerPrefs.GetInt(cars.ID + "Num5189");

            for (int i = 0; i < Hoods.Length; i++)
            {
                Hoods[num].SetActive(true);
                if (num > i)
                {
                    Hoods[i].SetActive(false);
                }
                if (num < i)
                {
                    Hoods[i].SetActive(false);
                }
            }
        }
	}
	
    void Update()
    {
        for (int i = 0; i < Hoods.Length; i++)
        {
            Hoods[num].SetActive(true);
            if (num > i)
            {
                Hoods[i].SetActive(false);
            }
            if (num < i)
            {
                Hoods[i].SetActive(false);
            }
        }
    }
}
