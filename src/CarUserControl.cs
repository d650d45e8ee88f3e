using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// Hands the controls that GameControl writes every frame on to the car's CarController: H (buttons)
/// and hh (wheel or tilt) steer; V is 1 gas in Drive, -1 gas in Reverse, 2 handbrake, 3 brake, 0 nothing.
/// </summary>
public class CarUserControl : MonoBehaviour {
    public int H;
    public int V;
    public float hh;
    public float vv;
    public bool RD;
    CarController m_Car;

    // Use this for initialization
    void Start () {
        m_Car = GetComponent<CarController>();
    }

    // Update is called once per frame
    void Update () {
        float steering = Mathf.Clamp(H + hh, -1f, 1f);
        float accel = 0f;
        if (V == 1)
        {
            accel = 1f;
        }
        if (V == -1)
        {
            accel = -1f;
        }
        m_Car.Move(steering, accel, V == 3 ? 1f : 0f, V == 2 ? 1f : 0f);
    }
}
