using UnityEngine;

/// <summary>
/// The game's time scale.
/// </summary>
public class TimeManager
{
    public static float scale { get { return Time.timeScale; } }
}
