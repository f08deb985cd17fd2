/*
 * Shop widget that hides the CoinAdder tween while it is shown and restores it on hide.
 */
using UnityEngine;
using DG.Tweening;
using eeGames.Widget;

public class ShopW :Widget {

	protected override void Awake()
	{
		OnShow.AddListener(OnShopShow);
		OnHide.AddListener(OnShopHide);
	}
	public void Start()
	{



	}
	

	
	private void OnDestroy(){
		DestroyWidget();
	}


	public void OnShopShow(){
		UITween.HideTween("CoinAdder");
		CheckScene ();
	}
	
	public void OnShopHide(){
		UITween.ShowTween("CoinAdder");

	
	}


	public void CheckScene(){
		// Shopmove is shown only when the loaded scene is named ingame.
		if (Application.loadedLevelName == "ingame") {
			UITween.ShowTween("Shopmove");
		}
	}
	
}
