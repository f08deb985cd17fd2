// Stand-in for RCCCarControllerV2 (Realistic Car Controller plug-in): the fields the game sets.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public float steerAngle;
    public float maxspeed;
}
