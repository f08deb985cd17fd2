using UnityEngine;
using DG.Tweening;
/// <summary>
/// Cycles the light through red, green and blue, then back again, indefinitely.
/// </summary>
public class LightChange : MonoBehaviour {

	Light light;
	// Use this for initialization
	void Start () {
        light = GetComponent<Light>();
        Sequence s = DOTween.Sequence();
        s.Append(light.DOColor(Color.red, 0.5f));
        s.Append(light.DOColor(Color.green, 0.5f));
        s.Append(light.DOColor(Color.blue, 0.5f));
        // Yoyo plays the whole sequence forward then backward, so each cycle runs 3 seconds each
        // way.
        s.SetLoops(-1, LoopType.Yoyo);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
