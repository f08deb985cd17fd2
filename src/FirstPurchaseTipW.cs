/*
 * First-purchase reward tip that runs the ItemsTipW timeline and pays its reward once, either when
 * the item animation finishes or when the widget is hidden, whichever comes first.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class FirstPurchaseTipW : ItemsTipW
{
	public int coinNumber = 100000;
	public GetRewardAnim[] anims;
	public GameObject[] particl;
	/// <summary>
	/// Makes whichever of the OnHide and PlayItemAnimFinish calls to GetReward comes second return
	/// at once.
	/// </summary>
	private bool hasGetReward = false;
	public List<GameDataEditor.GDECarData> cars = new List<GameDataEditor.GDECarData>();
	public bool removeAd = true;

	protected override void Start(){
		OnHide.AddListener(GetReward);
		base.Start();
	}
	protected override void PlayItemAnim(){
		for(int i=0;i<anims.Length;++i){
			anims[i].PlayAnim();
			anims[i].gameObject.SetActive(false);
		}
        for (int i = 0; i < particl.Length; i++)
        {
            particl[i].SetActive(false);
        }
		base.PlayItemAnim();
	}
	protected override void PlayItemAnimFinish(){
		// Pays before the base pops the tip, so any later OnHide call finds the flag already set.
		GetReward();
		base.PlayItemAnimFinish();
	}

	/// <summary>
	/// Pays coinNumber once per instance, handles the car unlock, removes the ads when removeAd,
	/// then posts the refresh and reward notifications.
	/// </summary>
	public void GetReward(){
		if(hasGetReward == true){
			return;
		}

		hasGetReward = true;
		Main.Sington ().GetUserData ().money += coinNumber;
		// A Garage in the scene takes the car side of the reward; otherwise the car data is loaded
		// here for every Car schema key.
		if (FindObjectOfType<Garage>() != null) {
			FindObjectOfType<Garage>().firstPurchaseReward();
		}else {
			List<string> _carlist = Main.Sington ().GetKeysBySchema ("Car");
            
			for (int i = 0; i < _carlist.Count; i++) {
				
				GameDataEditor.GDECarData _carinfo; 
				GameDataEditor.GDEDataManager.DataDictionary.TryGetCustom<string, object, GameDataEditor.GDECarData> (_carlist [i], out _carinfo);
				cars.Add (_carinfo);
			}
            // Index 8 is the ninth key in the order GetKeysBySchema returns, so at least nine Car
            // entries are needed.
            cars[8].isunlcok = true;

        }
		if(removeAd){
			// Stores 1 under RemoveLargeHouseAD, then closes the banner, house and interstitial
			// ads through the SDK.
			PlayerPrefs.SetInt("RemoveLargeHouseAD", 1);
			ZallalinSDK.Instance().CloseAdMobeBannerAllTheTime();
			ZallalinSDK.Instance().CloseHouseAdAllTheTime();
			ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
		}
		NotificationCenter.DefaultCenter.PostNotification(this, "FreashPage");
		NotificationCenter.DefaultCenter.PostNotification(this, "PurchaseRewardEvent");
	}

}
