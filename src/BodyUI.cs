/*
 * Lets the player step through the bodies of the scene's Body. It pushes the chosen index into
 * that Body each frame and saves it on Ok.
 */
using UnityEngine;
using UnityEngine.UI;

public class BodyUI : MonoBehaviour
{
	public int Max;

	public int num;

	private Body body;

	public Text txt;

	public Button Nexts;

	public Button Backs;

	private void Start()
	{
		body = Object.FindObjectOfType<Body>().GetComponent<Body>();
		num = body.num;
		if (num == 0)
		{
			txt.text = "Factory";
		}
		else
		{
			txt.text = "Body " + num;
		}
		if (body.Bodys.Length == 0)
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
		body = Object.FindObjectOfType<Body>().GetComponent<Body>();
		if (num == 0)
		{
			txt.text = "Factory";
		}
		else
		{
			txt.text = "Body " + num;
		}
		// Max follows the array length: three bodies give 2, so Next and Back clamp num to the
		// range 0 to 2.
		Max = body.Bodys.Length - 1;
		// Writing num back every frame is what makes Body.Update show the current pick.
		body.num = num;
		if (body.Bodys.Length == 0)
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
		// This is the same key that Body.Start reads.
		PlayerPrefs.SetInt(body.cars.ID + "Num33677", num);
	}
}
