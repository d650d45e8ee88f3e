using UnityEngine;
using UnityEngine.UI;

public class BodyUI : MonoBehaviour
{
	public int Max;

	public int num;

	private Body Bodys;

	public Text txt;

	public Button Nexts;

	public Button Backs;

	private void Start()
	{
		// Every frame the UI pushes its index into Body.num, so this script owns the current
		// selection while the screen is open.
		Bodys = Object.FindObjectOfType<Body>().GetComponent<Body>();
		num = Bodys.num;
		if (num == 0)
		{
			txt.text = "Factory";
		}
		else
		{
			txt.text = "Body " + num;
		}
		if (Bodys.Bodys.Length == 0)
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

	private void Update()
	{
		Bodys = Object.FindObjectOfType<Body>().GetComponent<Body>();
		if (num == 0)
		{
			txt.text = "Factory";
		}
		else
		{
			txt.text = "Body " + num;
		}
		// Clamp range is 0 to Length - 1; with an empty array Max is -1.
		Max = Bodys.Bodys.Length - 1;
		Bodys.num = num;
		if (Bodys.Bodys.Length == 0)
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

	public void Next()
	{
		num++;
		num = Mathf.Clamp(num, 0, Max);
	}

	public void Back()
	{
		num--;
		num = Mathf.Clamp(num, 0, Max);
	}

	public void Ok()
	{
		// Only this call persists the body choice; browsing alone changes the view but not the
		// saved key.
		PlayerPrefs.SetInt(Bodys.cars.ID + "Num33677", num);
	}
}
