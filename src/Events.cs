using System;
using UnityEngine;

/// <summary>
/// Game-wide counters and the saved values. Values are kept in PlayerPrefs; the Google Play
/// services (sign-in, cloud saves, achievements, leaderboards) are not part of this build.
/// </summary>
public class Events : MonoBehaviour
{
public static int points;
public static int enemies;
public static int bases;
public static int barraks;
// Shown by globalcontroller on the win panel.
public GameObject achievements_obj;
public GameObject leaderboard_obj;

public static void SaveIntValue(string key, int value)
{
	PlayerPrefs.SetInt(key, value);
}

/// <summary>
/// Hands the stored value, 0 when there is none, to the callback.
/// </summary>
public static void LoadIntValue(string key, Action<int> callback)
{
	callback(PlayerPrefs.GetInt(key));
}

/// <summary>
/// Writes the saved values to disk, then calls the callback when there is one.
/// </summary>
public static void SaveGame(string description, Action callback)
{
	PlayerPrefs.Save();
	if (callback != null) callback();
}
}
