/*
 * Counts the colliders named ParkCube inside this trigger and keeps the transform of the last one
 * that entered; ParkArea reads these counts and the centre trigger's target.
 */
using UnityEngine;

public class ParkTriger : MonoBehaviour
{

    public int hitCount =0;

    public Transform target;


    void OnTriggerEnter( Collider other)
    {

        if(other.gameObject.name == "ParkCube")
        {
            hitCount++;
            target = other.transform;
        }
     
    }

    void OnTriggerExit( Collider other)
    {
        if (other.gameObject.name == "ParkCube")
        {
            hitCount--;
            // Clears target only when no ParkCube remains inside.
            if (hitCount == 0) target = null;
        }
    }
}
