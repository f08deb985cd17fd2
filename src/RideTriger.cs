using UnityEngine;
using System.Collections;

/// <summary>
/// Keyboard keys V and C get in and out of the car behind a fade, while someone is in its trigger.
/// </summary>
public class RideTriger : MonoBehaviour {

	// Use this for initialization
	public GameObject car;
	public bool havePeople;	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        if (havePeople && Input.GetKeyDown(KeyCode.V))
        {
            // The method name is called after the fade, so renaming DoRide breaks riding.
            FadeEffect.DoFade(1, gameObject, "DoRide", 0);
             MasterAudio.PlaySound("Ride");
        }
        if (havePeople && Input.GetKeyDown(KeyCode.C))
        {
            FadeEffect.DoFade(1, gameObject, "DoUnRide", 0);
            MasterAudio.PlaySound("Ride");
        }


    }
	
	 void DoUnRide()
	{
        Hashtable t = new Hashtable();
        t.Add("RideCar", this);
        // Unlike DoRide, this tolerates a car without a VehicleController.
        if (car.GetComponent<VehicleController>()) {
            car.GetComponent<VehicleController>().isCanUse = false;
        }
       
        NotificationCenter.DefaultCenter.PostNotification(this, "UnRideCar", t);

    }

    void DoRide()
    {
        car.GetComponent<VehicleController>().isCanUse = true;

        Hashtable t = new Hashtable();
        t.Add("RideCar", this);
        NotificationCenter.DefaultCenter.PostNotification(this, "RideCar",t);
    }

    void OnTriggerEnter(Collider other)
    {
        // Any collider sets the flag, and any exit clears it, even when others remain inside.
        havePeople = true;

    }

     void OnTriggerExit(Collider other)
    {

        havePeople = false;


    }
}
