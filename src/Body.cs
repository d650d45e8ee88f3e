/*
 * Shows only the Bodys entry at index num and hides every other one, loading num in Start and
 * reapplying it each frame.
 */
using UnityEngine;

public class Body : MonoBehaviour
{
	public GameObject[] Bodys;

	public CarScript cars;

	public int num;

	public int ns;

	private void Start()
	{
		// A missing key reads as 0, which is the first entry.
		num = PlayerPrefs.GetInt(cars.ID + "Num33677");
		for (int i = 0; i < Bodys.Length; i++)
		{
			Bodys[num].SetActive(true);
			if (num > i)
			{
				Bodys[i].SetActive(false);
			}
			if (num < i)
			{
				Bodys[i].SetActive(false);
			}
		}
	}

	private void Update()
	{
		for (int i = 0; i < Bodys.Length; i++)
		{
			Bodys[num].SetActive(true);
			if (num > i)
			{
				Bodys[i].SetActive(false);
			}
			if (num < i)
			{
				Bodys[i].SetActive(false);
			}
		}
	}
}
