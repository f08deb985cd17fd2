/*
 * Builds a level in the editor by keeping a random subset of placed pieces, placing the start
 * point and deleting the rest of the pieces from the scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelCreator : MonoBehaviour {
	
    public List <GameObject>missionlist;
    public List <GameObject>finallist;
    public Transform startpoint;
	public int number = 4;
	
    // Use this for initialization
	void Start () {
	
	}
	
    // Update is called once per frame
	void Update () {
	
    }
	
	[ContextMenu("CreatLevel")]
	void CreartLevel(){
	
		// Pieces removed from the lists are the ones kept; everything still listed is destroyed.
		// For example, 10 mission pieces and number 4 keep 4 pieces and destroy 6, and the start
		// point is placed 2.5 units above one of those 6. number must stay below the mission piece
		// count, or RemoveAt or the index fails on an empty list.
		for (int i = 0; i < number; i++)
        {
            missionlist.RemoveAt(Random.Range(0, missionlist.Count));
        }

        int startPiece = Random.Range(0, missionlist.Count);
        startpoint.position = missionlist[startPiece].transform.position;
        startpoint.rotation = missionlist[startPiece].transform.rotation;
        finallist.RemoveAt(Random.Range(0, finallist.Count));
        startpoint.Translate(0, 2.5f, 0);
        foreach (GameObject item in missionlist)
        {
            DestroyImmediate(item);
        }

        foreach (GameObject item in finallist)
        {
            DestroyImmediate(item);
        }
	}
}
