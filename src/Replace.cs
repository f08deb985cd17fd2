/*
 * On Awake, replaces this object with an instance of replaceObj at the same position, rotation and
 * parent, then destroys itself.
 */
using UnityEngine;

public class Replace : MonoBehaviour {

    public GameObject replaceObj;

    void Awake ()
    {
        GameObject temp = (GameObject)(Instantiate(replaceObj, transform.position, transform.rotation));
        temp.transform.parent = transform.parent;
        Destroy(this.gameObject);
    }
}
