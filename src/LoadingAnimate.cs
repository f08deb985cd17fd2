using UnityEngine;

/// <summary>
/// Holds references only; it has no behaviour.
/// </summary>
public class LoadingAnimate : MonoBehaviour {
	public Loading loading;

	public RectTransform car;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
