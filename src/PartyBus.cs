/*
 * Applies a car's saved customisation to its model: paint and wheel textures, unlocked boards,
 * equipped ornaments, the height of lan and, when an RCCCarControllerV2 is present, steering and
 * top speed. The data is the record keyed by CarName, and nothing changes if no record is found.
 * The two Temp methods preview a tentative wheel or paint without touching the other parts.
 */
using UnityEngine;
using DG.Tweening;

public class PartyBus : MonoBehaviour {

    public string CarName = "car1";
	public Material body;
	

	public Material wheel;


    public GameObject[] borads;

    public GameObject[] boradHolders;

    public GameObject[] decorate;

    public Transform lan;
    private float lanHeight = -1;
    void Awake()
    {
       
            // Applies the saved look once, then registers for three notifications named like the
            // three public refresh methods below.
            FreashPartyBusSurface();
        
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface_Temp_Wheel");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface_Temp_Color");

    }

    public void FreashPartyBusSurface()
	{
        GameDataEditor.GDECarData carData;
        GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), CarName, out carData);


        if (carData != null)
		{
         
			// Textures load from Resources under CarTex/ plus the record's resouce field and are
			// set on the assigned materials, so every renderer that uses the same material changes
			// too.
			Texture tempTex = (Texture)Resources.Load("CarTex/"+carData.nowpaint.resouce);
         
			//设置颜色

			body.SetTexture("_MainTex",tempTex);

			//设置轮胎

			tempTex = (Texture)Resources.Load("CarTex/"+ carData.nowwheel.resouce);

			wheel.SetTexture("_MainTex", tempTex);

            // Counts unlocked boards instead of tracking which ones, so boards show as a prefix:
            // with 3 unlocked, borads[0] to borads[2] are active and the rest hidden.
            int openBoradCount = 0;
            // 设置打开档板数量等
            for (int i = 0; i < carData.borad_list.Count; i++)
            {
                if(carData.borad_list[i].isunlcok)
                {
                    openBoradCount++;
                    Debug.Log("---->>boradLevel" + openBoradCount);
                   
                }
            }

            // 装饰
            for (int i = 0; i < carData.decorate_list.Count; i++)
            {
                // An ornament shows only if it is both unlocked and equipped; decorate is matched
                // to decorate_list by index and needs at least as many entries.
                if (carData.decorate_list[i].isunlcok)
                {
                    if (carData.decorate_list[i].isequip )
                    {
                        decorate[i].SetActive(true);
                    }
                    else
                    {
                        decorate[i].SetActive(false);
                    }


                }
                else
                {
                    decorate[i].SetActive(false);
                }
            }


            for (int i = 0; i < borads.Length; i++)
            {
                if(i < openBoradCount)
                {
                    borads[i].SetActive(true);
                }
                else
                {
                    borads[i].SetActive(false); 
                }
            }

            // Scales the height it started with by unlocked boards over five, e.g. 3 boards gives
            // 0.6 of it, so repeated refreshes give the same height.
            if (lan != null)
            {
            	if (lanHeight < 0) lanHeight = lan.localScale.y;
            	lan.localScale = new Vector3(lan.localScale.x, lanHeight*(openBoradCount/5.0f), lan.localScale.z);
            }


            // Stats grow linearly with car level: handl 30, handlAdd 5 and nowLevel 2 give a steer
            // angle of 40, and maxspeed follows the same rule.
            if (GetComponent<RCCCarControllerV2>() != null)
			{
                //大小等调整
                GetComponent<RCCCarControllerV2>().steerAngle = carData.handl + (carData.nowLevel) * carData.handlAdd;

                GetComponent<RCCCarControllerV2>().maxspeed  = carData.speed + (carData.nowLevel) * carData.speedAdd;


            }

		}
	}

	/// <summary>
	/// Shows tempwheel's texture while the saved nowwheel stays in the data; calling
	/// FreashPartyBusSurface puts the saved look back.
	/// </summary>
	public void FreashPartyBusSurface_Temp_Wheel()
	{

        GameDataEditor.GDECarData carData;
        GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), CarName, out carData);

        if (carData != null)
		{
			Texture tempTex = (Texture)Resources.Load("CarTex/"+carData.tempwheel.resouce);
			wheel.SetTexture("_MainTex", tempTex);
		}
	}

    /// <summary>
    /// The same preview for paint, putting temppaint's texture on the body material.
    /// </summary>
    public void FreashPartyBusSurface_Temp_Color()
    {

        GameDataEditor.GDECarData carData;
        GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), CarName, out carData);

        if (carData != null)
        {
            Texture tempTex = (Texture)Resources.Load("CarTex/" + carData.temppaint.resouce);
            body.SetTexture("_MainTex", tempTex);
        }
    }
}
