/*
 * Edits the number text for the scene's CarScript. The AZ and RU toggles choose which field gets
 * the input text, and their states are saved every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Number : MonoBehaviour {
    public Toggle AZ;
    public Toggle RU;
    CarScript car;
    public InputField texts;
	// Use this for initialization
	void Start () {
        car = FindObjectOfType<CarScript>().GetComponent<CarScript>();
        AZ.isOn = PlayerPrefsX.GetBool("256585s6az6");
        RU.isOn = PlayerPrefsX.GetBool("256585s6ru6");
        // Start fills the input from the active field and clears the other, so only one number is
        // kept.
        if(AZ.isOn == true)
        {
            car.NumberRU = string.Empty;
            texts.text = car.NumberAZ;
        }
        if (RU.isOn == true)
        {
            car.NumberAZ = string.Empty;
            texts.text = car.NumberRU;
        }
	}
	
	// Update is called once per frame
	void Update () {
        car = FindObjectOfType<CarScript>().GetComponent<CarScript>();
        PlayerPrefsX.SetBool("256585s6az6", AZ.isOn);
        PlayerPrefsX.SetBool("256585s6ru6", RU.isOn);
        if (AZ.isOn == true)
        {
            car.NumberAZ = texts.text;
            car.NumberRU = string.Empty;
            // The input limit follows the mode: 9 characters for AZ and 6 for RU.
            texts.characterLimit = 9;
        }
        if (RU.isOn == true)
        {
            car.NumberRU = texts.text;
            car.NumberAZ = string.Empty;
            texts.characterLimit = 6;
        }
	}
}
