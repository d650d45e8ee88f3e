// Stand-in for PlayerPrefsX, a helper script beside the engine (not part of it): bools and colours
// stored through PlayerPrefs.
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool GetBool(string name) => PlayerPrefs.GetInt(name) == 1;

    public static void SetBool(string name, bool value) => PlayerPrefs.SetInt(name, value ? 1 : 0);

    /// <summary>An unset colour reads as (0, 0, 0, 0).</summary>
    public static Color GetColor(string key)
    {
        return new Color(PlayerPrefs.GetFloat(key + "_r"), PlayerPrefs.GetFloat(key + "_g"), PlayerPrefs.GetFloat(key + "_b"), PlayerPrefs.GetFloat(key + "_a"));
    }

    public static void SetColor(string key, Color color)
    {
        PlayerPrefs.SetFloat(key + "_r", color.r);
        PlayerPrefs.SetFloat(key + "_g", color.g);
        PlayerPrefs.SetFloat(key + "_b", color.b);
        PlayerPrefs.SetFloat(key + "_a", color.a);
    }
}
