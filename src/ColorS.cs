using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Palette of 16 colours; Q1..Q16 are meant for UI buttons and write the chosen colour straight
/// into ColorMat.
/// </summary>
public class ColorS : MonoBehaviour {
    /// <summary>
    /// Set by BumperUI, GrillsUI or HoodUI before the panel opens, so the same buttons paint whichever part
    /// was chosen. Changing a shared material changes every object using it.
    /// </summary>
    public Material ColorMat;
    public Color c1;
    public Color c2;
    public Color c3;
    public Color c4;
    public Color c5;
    public Color c6;
    public Color c7;
    public Color c8;
    public Color c9;
    public Color c10;
    public Color c11;
    public Color c12;
    public Color c13;
    public Color c14;
    public Color c15;
    public Color c16;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void Q1()
    {
        ColorMat.color = c1;
    }
    public void Q2()
    {
        ColorMat.color = c2;
    }
    public void Q3()
    {
        ColorMat.color = c3;
    }
    public void Q4()
    {
        ColorMat.color = c4;
    }
    public void Q5()
    {
        ColorMat.color = c5;
    }
    public void Q6()
    {
        ColorMat.color = c6;
    }
    public void Q7()
    {
        ColorMat.color = c7;
    }
    public void Q8()
    {
        ColorMat.color = c8;
    }
    public void Q9()
    {
        ColorMat.color = c9;
    }
    public void Q10()
    {
        ColorMat.color = c10;
    }
    public void Q11()
    {
        ColorMat.color = c11;
    }
    public void Q12()
    {
        ColorMat.color = c12;
    }
    public void Q13()
    {
        ColorMat.color = c13;
    }
    public void Q14()
    {
        ColorMat.color = c14;
    }
    public void Q15()
    {
        ColorMat.color = c15;
    }
    public void Q16()
    {
        ColorMat.color = c16;
    }
}
