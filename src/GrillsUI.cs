/*
 * Edits the scene's Grills. Next and Back step num within 0..Max, and Update copies num into
 * Grills.num and sets the label. ColorClick points the shared ColorS palette at the grille
 * material, and Ok saves the colour and index under the car's ID.
 */
using UnityEngine;
using UnityEngine.UI;

public class GrillsUI : MonoBehaviour {
    public int Max;
    public int num;
    Grills grills;
    public ColorS colors;
    public Text txt;
    public Button Nexts;
    public Button Backs;
    // Use this for initialization
    void Start () {
        grills = FindObjectOfType<Grills>().GetComponent<Grills>();
        // Starts from the index Grills loaded, so the label matches the saved variant.
        num = grills.num;

        // Index 0 is labelled "Factory", and any other index shows as "Custom" plus its number,
        // such as "Custom 2".
        if (num == 0)
        {
            txt.text = "Factory";
        }
        else
        {
            txt.text = "Custom " + num;
        }
        // The arrows are hidden when there are no variants.
        if(grills.Grillss.Length == 0)
        {
            Nexts.gameObject.SetActive(false);
            Backs.gameObject.SetActive(false);
        }
        else
        {
            Nexts.gameObject.SetActive(true);
            Backs.gameObject.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
        grills = FindObjectOfType<Grills>().GetComponent<Grills>();
        if (num == 0)
        {
            txt.text = "Factory";
        }
        else
        {
            txt.text = "Custom " + num;
        }
        // With an empty Grillss, Max becomes -1 and Next then gives -1.
        Max = grills.Grillss.Length - 1;
        // Writing num into Grills each frame makes the choice visible before Ok saves it.
        grills.num = num;
        if (grills.Grillss.Length == 0)
        {
            Nexts.gameObject.SetActive(false);
            Backs.gameObject.SetActive(false);
        }
        else
        {
            Nexts.gameObject.SetActive(true);
            Backs.gameObject.SetActive(true);
        }
    }

    public void ColorClick()
    {
        colors.gameObject.SetActive(true);
        colors.ColorMat = grills.Color;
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
        PlayerPrefsX.SetColor(grills.cars.ID + "GrillsColor1958", grills.Color.color);
        PlayerPrefs.SetInt(grills.cars.ID + "Num55489", num);
    }
}
