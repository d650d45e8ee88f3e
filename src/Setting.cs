using UnityEngine;

/// <summary>
/// Holds the steering mode that GameControl reads: "Rul" (the on-screen wheel), "Button" or "Tilt".
/// </summary>
public class Setting : MonoBehaviour {
    public string Controlst;
}
