/*
 * Passes steering and pedal state to CarUserControl each frame. The steering source depends on
 * Setting.Controlst: the wheel widget, the on-screen left/right buttons, or the device tilt. UI
 * buttons call the H and V methods, which only store values, and Update then copies H, V, the
 * wheel angle and the drive/reverse toggle onto the car.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameControl : MonoBehaviour {
    CarUserControl car;
    CarScript carscript;
    public int H;
    public int V;
    Setting setting;
    public Toggle Transport;
    public Text Transporttext;
    public Rul ruls;
    public GameObject[] buton;
	// Use this for initialization
	void Start () {
        car = FindObjectOfType<CarUserControl>().GetComponent<CarUserControl>();
        setting = FindObjectOfType<Setting>().GetComponent<Setting>();
        carscript = FindObjectOfType<CarScript>().GetComponent<CarScript>();
	}
	
	// Update is called once per frame
	void Update () {
        // The car is looked up again every frame, so a CarUserControl that appears after Start is
        // still driven.
        car = FindObjectOfType<CarUserControl>().GetComponent<CarUserControl>();
        if(setting.Controlst == "Rul")
        {
            // The wheel angle is scaled by 370, so 185 degrees gives 0.5.
            car.hh = ruls.wheelAngle / 370f;
            ruls.UI_Element.gameObject.SetActive(true);
            buton[0].gameObject.SetActive(false);
            buton[1].gameObject.SetActive(false);
        }
        if(setting.Controlst == "Button")
        {
            car.H = H;
            ruls.UI_Element.gameObject.SetActive(false);
            buton[0].gameObject.SetActive(true);
            buton[1].gameObject.SetActive(true);
        }
        if (setting.Controlst == "Tilt")
        {
            car.hh = Input.acceleration.x;
            buton[0].gameObject.SetActive(false);
            buton[1].gameObject.SetActive(false);
            ruls.UI_Element.gameObject.SetActive(false);
        }
        // H and V are written in every control mode, not only in Button mode.
        car.H = H;
        car.V = V;
        car.vv = ruls.wheelAngle;
        car.RD = Transport.isOn;
        if(Transport.isOn == true)
        {
            Transporttext.text = "D";
        }
        else
        {
            Transporttext.text = "R";
        }
	}
    
    public void HRigth()
    {
        H = 1;
    }
    public void HLeft()
    {
        H = -1;
    }
    public void HUP()
    {
        H = 0;
    }
    public void VUp()
    {
        V = 0;
        carscript.BrakeLight.SetActive(false);
    }
    public void VDown()
    {
        // With the toggle on ("D") the pedal sets V to 1, and with it off ("R") to -1.
        if(Transport.isOn == true)
        {
            V = 1;
        }
        else
        {
            V = -1;
        }
    }
    public void HandBrake()
    {
        V = 2;

    }
    public void Brake()
    {
        V = 3;
        carscript.BrakeLight.SetActive(true);
    }
}
