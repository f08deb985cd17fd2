using UnityEngine;

/// <summary>
/// The car's RCCCarControllerV2 is enabled only while isCanUse is true.
/// </summary>
public class VehicleController : MonoBehaviour
{
    public bool isCanUse;

    void Update()
    {
        GetComponent<RCCCarControllerV2>().enabled = isCanUse;
    }
}
