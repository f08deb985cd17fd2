/*
 * Widget with no setup that calls DestroyWidget when its object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using eeGames.Widget;

public class DailyPanelW : Widget
{
	protected override void Awake()
	{
	}

	// Use this for initialization
	void Start()
	{


	}
	private void OnDestroy(){
		DestroyWidget();
	}
}
