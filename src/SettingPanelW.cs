/*
 * Settings widget whose ShowHoused hides the HousedHide tween and whose HideHoused shows it.
 */
using UnityEngine;
using DG.Tweening;
using eeGames.Widget;

public class SettingPanelW :Widget {
	
	protected override void Awake()
	{
	}

	
	private void OnDestroy(){
		DestroyWidget();
	}

	public void ShowHoused(){
		UITween.HideTween("HousedHide");
	}
	
	public void HideHoused(){
		UITween.ShowTween ("HousedHide");
	}
}
