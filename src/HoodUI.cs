/*
 * Does the same job as GrillsUI, but for Hood. Next and Back clamp num to 0..Max, and Update
 * copies num into Hood and sets the label. ColorClick aims the ColorS palette at the hood
 * material, and Ok saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class HoodUI : MonoBehaviour {
    public int Max;
    public int num;
    Hood hood;
    public ColorS colors;
    public Text txt;
	// Use this for initialization
	void Start () {
        hood = FindObjectOfType<Hood>().GetComponent<Hood>();
        // Starts from Hood's index, which is the saved one when a save exists.
        num = hood.num;

        if (num == 0)
        {
            txt.text = "Factory";
        }
        else
        {
            txt.text = "Custom " + num;
        }
    }
	
	// Update is called once per frame
	void Update () {
        hood = FindObjectOfType<Hood>().GetComponent<Hood>();
        if (num == 0)
        {
            txt.text = "Factory";
        }
        else
        {
            txt.text = "Custom " + num;
        }
        // Max is refreshed each frame from the variant count, so 4 hoods give a Max of 3.
        Max = hood.Hoods.Length - 1;
        hood.num = num;
    }

    public void ColorClick()
    {
        colors.gameObject.SetActive(true);
        colors.ColorMat = hood.Color;
    }

    public void Next()
    {
        num += 1;
        num = Mathf.Clamp(num, 0, Max);
    }

    public void Back()
    {
        num -= 1;
        num = Mathf.Clamp(num, 0, Max);
    }

    public void Ok()
    {
        // Keys match Hood.Start; the existence flag is written with them.
        PlayerPrefsX.SetColor(hood.cars.ID + "HoodColor189", hood.Color.color);
        PlayerPrefs.SetInt(hood.cars.ID + "Num5189", num);
        PlayerPrefsX.SetBool(hood.cars.ID + "ds1c65c16w81vc1c1", true);
    }
}
