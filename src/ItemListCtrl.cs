/*
 * Builds a UI list by cloning a hidden template once per item record under a parent RectTransform
 * and calling LoadData on each clone's ItemBuyButton; CreatList destroys the earlier clones first,
 * so a second call replaces the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemListCtrl : MonoBehaviour {

	public RectTransform plane;

	public GameObject copyobj;

	public Vector2 elementSize= Vector2.one*100;

	public List<GameObject> list = new List<GameObject>();
	// Use this for initialization
	void Start () {
	
		copyobj.SetActive(false);

	}
	
	public void CreatList (List<GameDataEditor.GDEItemData> datas) {
	
		for (int i = 0; i < list.Count; i++)
		{
			Destroy(list[i]);
		}

		list = new List<GameObject>();

		for (int i = 0; i < datas.Count; i++)
		{
			GameObject go = Instantiate(copyobj);
			go.transform.SetParent(plane);
			go.transform.localScale = Vector3.one;
			go.SetActive(true);
			go.GetComponent<ItemBuyButton>().LoadData(datas[i]);
			list.Add(go);
		}
	
	}
}
