using UnityEngine;

/// <summary>
/// Shows only the map saved under "Map" (0 when unset), once at Start.
/// </summary>
public class Map : MonoBehaviour {
    public GameObject[] Maps;
    int num;
	// Use this for initialization
	void Start () {
        num = PlayerPrefs.GetInt("Map");
        for (int i = 0; i < Maps.Length; i++)
        {
            Maps[num].SetActive(true);
            if (num > i)
            {
                Maps[i].SetActive(false);
            }
            if (num < i)
            {
                Maps[i].SetActive(false);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
