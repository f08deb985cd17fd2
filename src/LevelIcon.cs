/*
 * A level button that shows its number on two texts, a lock image while locked and the earned
 * stars while unlocked. Clicking an unlocked icon stores its level as the user's current level and
 * loads the in-game scene by way of the Loading scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelIcon : MonoBehaviour {
	public Text levelText;

	public Text levelText2;

	public GameObject lockimage;

	public Image[] stars;

	public Image star;

	public Sprite lightStar;

	public Sprite darkStar;

	public int level;

	public int starCount;

	public bool islock;

	public string ClickSound = "Menu_Click01";



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void SetLock(){
		islock = true;
		lockimage.gameObject.SetActive(true);
		// Hides the star group by scaling it to zero rather than deactivating it; SetUnLock scales
		// it back to one.
		star.transform.localScale = Vector3.zero;
		levelText.enabled = true;
		levelText.text = "" + level;
		levelText2.enabled = true;
		levelText2.text = "" +level;
	}

	public void SetUnLock(){
		islock = false;
		lockimage.gameObject.SetActive(false);
		star.transform.localScale = Vector3.one;
		levelText.enabled = true;
		levelText.text = "" +level;
		levelText2.enabled = true;
		levelText2.text = "" +level;

		// Shows the first starCount stars and hides the others; for example, a starCount of 2 with
		// 3 images shows stars[0] and stars[1]. starCount has to be set before this call.
		for (int i = 0; i < stars.Length; i++)
		{
			if (i < starCount)
			{
				stars[i].gameObject.SetActive(true);
			}
			else
			{
				stars[i].gameObject.SetActive(false);

			}
		}

	}
	public void OnClick()
	{
		MasterAudio.PlaySound(ClickSound);

		if (islock == false)
		{
			// 进入关卡
			Main.Sington().GetUserData().nowlevel = level;
			Loading.LoadScene("ingame","Loading");

		}
	}

}
