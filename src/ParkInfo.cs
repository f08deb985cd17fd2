/*
 * Sets the fill amount of a UI image to show parking progress, which ParkArea passes as a fraction
 * from 0 to 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class ParkInfo : MonoBehaviour {



    public Image bar;
	// Use this for initialization
	void Start () {
	
	}
	
    public void SetBar(float t)
    {
        bar.fillAmount = t;
    }
}
