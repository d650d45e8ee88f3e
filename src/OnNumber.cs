/*
 * Shows the car's AZ and RU number objects with their TextMesh text, and hides the one whose
 * number string is empty. Update repeats this, so edits made through Number appear on the car.
 */
using UnityEngine;

public class OnNumber : MonoBehaviour {
    public GameObject Az;
    public GameObject Ru;
    public CarScript car;
    public TextMesh AzText;
    public TextMesh RuText;
	// Use this for initialization
	void Start () {
	    if(car.NumberAZ == string.Empty)
        {
            Az.gameObject.SetActive(false);
        }
        else
        {
            AzText.text = car.NumberAZ;
            Az.gameObject.SetActive(true);
        }
        if (car.NumberRU == string.Empty)
        {
            Ru.gameObject.SetActive(false);
        }
        else
        {
            RuText.text = car.NumberRU;
            Ru.gameObject.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update () {
        // This is repeated every frame, so text typed into Number's input shows on the car as it
        // changes.
        if (car.NumberAZ == string.Empty)
        {
            Az.gameObject.SetActive(false);
        }
        else
        {
            AzText.text = car.NumberAZ;
            Az.gameObject.SetActive(true);
        }
        if (car.NumberRU == string.Empty)
        {
            Ru.gameObject.SetActive(false);
        }
        else
        {
            RuText.text = car.NumberRU;
            Ru.gameObject.SetActive(true);
        }
    }
}
