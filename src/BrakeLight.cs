using UnityEngine;
using UnityStandardAssets.Vehicles.Car;



/// <summary>
/// Turns the renderer on whenever the car's brake input is above zero.
/// </summary>
public class BrakeLight : MonoBehaviour
{
    public CarController car;

    private Renderer m_Renderer;

    // Use this for initialization
    private void Start()
    {
        m_Renderer = GetComponent<Renderer>();
    }

    // Update is called once per frame
    private void Update()
    {
        m_Renderer.enabled = car.BrakeInput>0;
    }
}
