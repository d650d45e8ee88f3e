/*
 * Shows one front bumper and one rear bumper by index and holds their two materials, whose colors
 * and indices are persisted per cars.ID. Start restores them only if the saved flag is set. Update
 * sets that flag, rewrites all five values every frame, then reapplies the selection, so any
 * change to num, numback or the material colors is stored without a separate save.
 */
using UnityEngine;

public class Bumper : MonoBehaviour
{
	public Material Color;

	public GameObject[] Bumpers;

	public CarScript cars;

	public int num;

	[Header("Back")]
	public Material ColorBack;

	public GameObject[] BumpersBack;

	public int numback;

	private bool saved;

	private void Start()
	{
		saved = PlayerPrefsX.GetBool(cars.ID + "156s6d19d11sa6s1s6");
		// Without the flag, the indices and colors keep their Inspector values.
		if (!saved)
		{
			return;
		}
		Color.color = PlayerPrefsX.GetColor(cars.ID + "BumperColor199");
		num = PlayerPrefs.GetInt(cars.ID + "Num59949");
		for (int i = 0; i < Bumpers.Length; i++)
		{
			Bumpers[num].SetActive(true);
			if (num > i)
			{
				Bumpers[i].SetActive(false);
			}
			if (num < i)
			{
				Bumpers[i].SetActive(false);
			}
		}
		numback = PlayerPrefs.GetInt(cars.ID + "Num599948");
		ColorBack.color = PlayerPrefsX.GetColor(cars.ID + "BumperColor195");
		// Same selection pass as the front loop, run over the rear array.
		for (int j = 0; j < BumpersBack.Length; j++)
		{
			BumpersBack[numback].SetActive(true);
			if (numback > j)
			{
				BumpersBack[j].SetActive(false);
			}
			if (numback < j)
			{
				BumpersBack[j].SetActive(false);
			}
		}
	}

	private void Update()
	{
		saved = true;
		PlayerPrefsX.SetBool(cars.ID + "156s6d19d11sa6s1s6", saved);
		PlayerPrefsX.SetColor(cars.ID + "BumperColor199", Color.color);
		PlayerPrefs.SetInt(cars.ID + "Num59949", num);
		PlayerPrefsX.SetColor(cars.ID + "BumperColor195", ColorBack.color);
		PlayerPrefs.SetInt(cars.ID + "Num599948", numback);
		for (int i = 0; i < Bumpers.Length; i++)
		{
			Bumpers[num].SetActive(true);
			if (num > i)
			{
				Bumpers[i].SetActive(false);
			}
			if (num < i)
			{
				Bumpers[i].SetActive(false);
			}
		}
		for (int j = 0; j < BumpersBack.Length; j++)
		{
			BumpersBack[numback].SetActive(true);
			if (numback > j)
			{
				BumpersBack[j].SetActive(false);
			}
			if (numback < j)
			{
				BumpersBack[j].SetActive(false);
			}
		}
	}
}
