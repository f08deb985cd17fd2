/*
 * Once the game rule reports a userCar, reads the current car's data and, when its isbgm is 1,
 * either hides this object and its listed images or swaps in _changeui.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

public class UIchange : MonoBehaviour {

	public Image[] currimages;

	private CarParkGameRule gameRule;

	public bool isHide = false;

	private Image currimage;

	public Sprite _changeui;

	private bool isStart = false;
	
	// Use this for initialization
	void Start () {
		currimage = GetComponent<Image>();
		// Needs a scene object named GameRuleCtrl that carries a CarParkGameRule.
		gameRule = GameObject.Find("GameRuleCtrl").GetComponent<CarParkGameRule> ();
	}

	void Update(){
		if (!isStart) {
			if(gameRule.userCar){

				ChangeUI();
			}
		}
	}



	public void ChangeUI(){
		// Set first, so the check runs only once, even when isbgm is not 1.
		isStart = true;
		GDECarData carData;
		Main.Sington ().GetGameDate ().TryGetCustom<string, object, GDECarData> (Main.Sington ().GetUserData ().nowcar, out carData);
		if(carData.isbgm==1)
		{
			if(isHide)
			{
				for(int i=0;i<currimages.Length;i++)
				{
					currimages[i].enabled=false;
				}
				
				gameObject.SetActive(false);
				
			}
			else{
				
				if(_changeui){
					currimage.sprite = _changeui;
				}
				
			}
			
			
		}

	
	
	}
}
