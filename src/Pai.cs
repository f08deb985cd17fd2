/*
 * Pulses this renderer's own material instance toward half grey and back forever with a sine ease.
 * While the static show flag is on, it draws a red gizmo sphere of radius 5.
 */
using UnityEngine;
using DG.Tweening;
public class Pai : MonoBehaviour
{
    static bool show = true;
    public Material mat;
    // Use this for initialization
    void Start()
    {
        mat = GetComponent<Renderer>().material;
        mat.DOColor(Color.white * 0.5f, 0.8f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnDrawGizmos()
    {
        if (show)
        {
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(transform.position, 5);
        }
    }
}
