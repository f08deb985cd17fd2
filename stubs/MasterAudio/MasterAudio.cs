// Stand-in for MasterAudio (audio plug-in): sound is a device, so a played sound's name goes to the log.
using UnityEngine;

public class MasterAudio
{
    public static void PlaySound(string sound) { Debug.Log("MasterAudio.PlaySound: " + sound); }
}
