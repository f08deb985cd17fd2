/*
 * Plays a three-stage reward popup on a copy of targetText: the copy rises by moveDistance, flies
 * to the scene's FinalPosition, then fades out and is destroyed. Each stage starts the next from
 * its tween's OnComplete. Every tween uses SetUpdate(true), so it runs on unscaled time and keeps
 * moving while Time.timeScale is zero.
 */
using UnityEngine;
using DG.Tweening;

public class GetRewardAnim : MonoBehaviour
{
    public float animTime = 2;
    public float moveDistance=20;
    public float moveUpTimePecent=0.5f;
    private float disappearTimepesent = 0.1f;
    public Transform targetText;
    public Ease loopType=Ease.OutExpo;

    // Use this for initialization
    void Start()
    {
    
    }




    [ContextMenu("PlayAnim")]
    public void PlayAnim()
    {
        if (targetText)
        {
            // The template is cloned and left untouched, so PlayAnim can run again while earlier
            // copies are still animating.
            Transform _targetText = (Transform)Instantiate(targetText, targetText.position, targetText.rotation);
            _targetText.gameObject.SetActive(true);
            _targetText.parent = targetText.parent;
            _targetText.localScale = Vector3.one;
            _targetText.DOMoveY(_targetText.position.y + moveDistance, animTime * moveUpTimePecent).SetUpdate(true).OnComplete(() =>
            {
                Anim2(_targetText);
            }
            );
        }
    
    }

    public void Anim2(Transform _targetText)
    {
        // Flight time is what remains after the rise and fade shares. Example: animTime 2,
        // moveUpTimePecent 0.5 and a fade share of 0.1 give a 1 s rise, a 0.8 s flight and a 0.2 s
        // fade.
        float m_timePecent = animTime * (1 - moveUpTimePecent - disappearTimepesent);
        FinalPosition finalPosition = FindObjectOfType<FinalPosition>();
        if (finalPosition != null)
        {
            Debug.Log("//////finalPosition:" + finalPosition.transform.name);
            _targetText.SetParent(finalPosition.transform);
            _targetText.DOMove(finalPosition.transform.position, m_timePecent).SetUpdate(true).OnComplete(() =>
            {
                Anim3(_targetText);
            }
            ).SetEase(loopType);
        }
        else
        {
            Anim3(_targetText);
        }
    }

    public void Anim3(Transform _targetText)
    {
        CanvasGroup cg = _targetText.GetComponent<CanvasGroup>();
        if (cg == null)
        {
            cg = _targetText.gameObject.AddComponent<CanvasGroup>();
        }
        cg.DOFade(0, animTime * disappearTimepesent).SetUpdate(true).OnComplete(() =>
        {
            Destroy(_targetText.gameObject);
        }
        );
    }
}
