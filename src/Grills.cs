/*
 * Keeps one grille variant active, chosen by num. Start restores the grille colour and index from
 * PlayerPrefs, keyed by the owning car's ID. GrillsUI writes num each frame, and its Ok saves both
 * values.
 */
using UnityEngine;

public class Grills : MonoBehaviour {
    public Material Color;
    public GameObject[] Grillss;
    public CarScript cars;
    public int num;
    public int ns;

    // Use this for initialization
    void Start()
    {
        Color.color = PlayerPrefsX.GetColor(cars.ID + "GrillsColor1958");

        num = PlayerPrefs.GetInt(cars.ID + "Num55489");

        for (int i = 0; i < Grillss.Length; i++)
        {
            Grillss[num].SetActive(true);
            if (num > i)
            {
                Grillss[i].SetActive(false);
            }
            if (num < i)
            {
                Grillss[i].SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // This is reapplied every frame, so a num set by GrillsUI shows at once.
        for (int i = 0; i < Grillss.Length; i++)
        {
            Grillss[num].SetActive(true);
            if (num > i)
            {
                Grillss[i].SetActive(false);
            }
            if (num < i)
            {
                Grillss[i].SetActive(false);
            }
        }
    }
}
