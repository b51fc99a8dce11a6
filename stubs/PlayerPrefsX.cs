// Stand-in for the PlayerPrefsX helper script: int arrays stored through PlayerPrefs as one
// comma-separated string.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool SetIntArray(string key, int[] intArray)
    {
        PlayerPrefs.SetString(key, string.Join(",", intArray));
        return true;
    }

    /// <summary>An empty array for a missing key.</summary>
    public static int[] GetIntArray(string key)
    {
        string stored = PlayerPrefs.GetString(key);
        return stored.Length == 0 ? new int[0] : stored.Split(',').Select(int.Parse).ToArray();
    }
}
