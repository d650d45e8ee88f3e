using UnityEngine;

/// <summary>
/// Shows the car at index num and hides the others; the chosen index is saved under "Carselected"
/// every frame.
/// </summary>
public class CarSelected : MonoBehaviour {
    public GameObject[] Car;
    public int num;
    int max;

    // Use this for initialization
    void Start () {
        // Returns 0 when nothing was saved yet, so the first car is shown by default.
        num = PlayerPrefs.GetInt("Carselected");

        for (int i = 0; i < Car.Length; i++)
        {
            Car[num].SetActive(true);
            if (num > i)
            {
                Car[i].SetActive(false);
            }
            if (num < i)
            {
                Car[i].SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update () {
        PlayerPrefs.SetInt("Carselected", num);
        for (int i = 0; i < Car.Length; i++)
        {
            Car[num].SetActive(true);
            if (num > i)
            {
                Car[i].SetActive(false);
            }
            if (num < i)
            {
                Car[i].SetActive(false);
            }
        }
        // max is only set in Update, so Next or Back before the first Update clamps against 0.
        max = Car.Length - 1;
	
	}

    /// <summary>
    /// Steps through cars and stops at the ends instead of wrapping; with 5 cars num stays in 0..4.
    /// </summary>
    public void Next()
    {
        num += 1;
        num = Mathf.Clamp(num, 0, max);
    }

    public void Back()
    {
        num -= 1;
        num = Mathf.Clamp(num, 0, max);
    }
}
