/*
 * Edits the scene's Bumper: the Front toggle picks whether Next, Back and ColorClick act on the
 * front or rear index and material, and each index is clamped to its array's last index. Update
 * relabels the text and copies num to bumper.num while Front is on, and numBack to bumper.numback
 * while Backs is on. Ok writes both indices and colors under the keys Bumper.Start reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class BumperUI : MonoBehaviour
{
	public int Max;

	public int MaxBack;

	public int num;

	public int numBack;

	private Bumper bumper;

	public ColorS colors;

	public Text txt;

	public Toggle Front;

	public Toggle Backs;

	public void Start()
	{
		// Start reads the front index, and the rear one only while Front is off; otherwise the rear
		// index stays 0 until Backss reads it.
		bumper = Object.FindObjectOfType<Bumper>().GetComponent<Bumper>();
		num = bumper.num;
		if (Front.isOn)
		{
			num = bumper.num;
			if (num == 0)
			{
				txt.text = "Factory";
			}
			else
			{
				txt.text = "Custom " + num;
			}
			return;
		}
		numBack = bumper.numback;
		if (numBack == 0)
		{
			txt.text = "Factory";
		}
		else
		{
			txt.text = "Custom " + numBack;
		}
	}

	private void Update()
	{
		bumper = Object.FindObjectOfType<Bumper>().GetComponent<Bumper>();
		if (Front.isOn)
		{
			// Update labels index 0 "None", whereas Start and Backss label it "Factory".
			if (num == 0)
			{
				txt.text = "None";
			}
			else
			{
				txt.text = "Custom " + num;
			}
		}
		else if (numBack == 0)
		{
			txt.text = "None";
		}
		else
		{
			txt.text = "Custom " + numBack;
		}
		if (Front.isOn)
		{
			Max = bumper.Bumpers.Length - 1;
			bumper.num = num;
		}
		if (Backs.isOn)
		{
			// MaxBack is only refreshed here, so it keeps its earlier value while Backs is off.
			MaxBack = bumper.BumpersBack.Length - 1;
			bumper.numback = numBack;
		}
	}

	public void ColorClick()
	{
		if (Front.isOn)
		{
			colors.gameObject.SetActive(true);
			colors.ColorMat = bumper.Color;
		}
		else
		{
			colors.gameObject.SetActive(true);
			colors.ColorMat = bumper.ColorBack;
		}
	}

	public void Next()
	{
		if (Front.isOn)
		{
			num++;
			num = Mathf.Clamp(num, 0, Max);
		}
		else
		{
			numBack++;
			// With three rear bumpers MaxBack is 2, so at numBack 2 a Next press leaves it at 2.
			numBack = Mathf.Clamp(numBack, 0, MaxBack);
		}
	}

	public void Back()
	{
		if (Front.isOn)
		{
			num--;
			num = Mathf.Clamp(num, 0, Max);
		}
		else
		{
			numBack--;
			numBack = Mathf.Clamp(numBack, 0, MaxBack);
		}
	}

	public void Ok()
	{
		PlayerPrefsX.SetColor(bumper.cars.ID + "BumperColor199", bumper.Color.color);
		PlayerPrefs.SetInt(bumper.cars.ID + "Num59949", num);
		PlayerPrefsX.SetColor(bumper.cars.ID + "BumperColor195", bumper.ColorBack.color);
		PlayerPrefs.SetInt(bumper.cars.ID + "Num599948", numBack);
	}

	public void Backss()
	{
		// Re-reads the rear index so the label matches Bumper.
		numBack = bumper.numback;
		if (numBack == 0)
		{
			txt.text = "Factory";
		}
		else
		{
			txt.text = "Custom " + numBack;
		}
	}
}
