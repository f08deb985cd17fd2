/*
 * Credits coin rewards and animates them on screen. Each entry point shows "+amount" on
 * cashAnimText and plays the GetRewardAnim on cashAnim. After that animation's animTime it plays
 * sounds, counts the displayed numbers up with the DoAnim coroutine and doubles the "x" multiplier
 * label. When a count finishes, the object hides itself 0.2 s later.
 */
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RewardResponses : MonoBehaviour
{
    public GameObject cashAnim;
    public Text cashAnimText;
    public Text TargetText;
    public Text TargetTotalText;
    public Text TargetMultiText;

    void Start()
    {
        if (cashAnim != null)
        {
            cashAnim.SetActive(false);
        }
    }

    /// <summary>
    /// Credits coin by passing the negated amount to SpendCash. This happens after the popup's
    /// animTime when the popup is wired, and otherwise at once without animation.
    /// </summary>
    public void CoinReward(int coin)
    {
        if (cashAnimText != null&&cashAnim!=null)
        {
            cashAnimText.text ="+" + coin.ToString();
            cashAnim.GetComponent<GetRewardAnim>().PlayAnim();
            DOVirtual.DelayedCall(cashAnim.GetComponent<GetRewardAnim>().animTime, () =>
            {
                MasterAudio.PlaySound("Buy");
                Main.Sington().SpendCash(-coin);
            });
        }else
        {
            Main.Sington().SpendCash(-coin);
            MasterAudio.PlaySound("Buy");
        }
    
    }

    public void CoinReward_4000cash_Anim(float count)
    {
        // The money added is the number currently shown in TargetText, not count; count only sets
        // the popup text and the counters' targets. TargetText must be assigned and numeric here
        // even though it is null-checked later.
        int reward = int.Parse(TargetText.text);
      Main.Sington().GetUserData().money += reward;
        if (cashAnimText != null)
        {
            cashAnimText.text = "+" + count.ToString();
        }
        if (cashAnim != null)
        {
            cashAnim.GetComponent<GetRewardAnim>().PlayAnim();
            DOVirtual.DelayedCall(cashAnim.GetComponent<GetRewardAnim>().animTime, () =>
            {
                MasterAudio.PlaySound("Buy");
                if (TargetText != null)
                {
                    MasterAudio.PlaySound("GetReward");
                    StartCoroutine(DoAnim(TargetText, reward, (int)(reward + count), 1, () =>
                    {
                        DOVirtual.DelayedCall(0.2f, () =>
                        {
                            transform.gameObject.SetActive(false);
                        }
                        );
                 
                     }
                    ));
                }
                   
                if (TargetTotalText != null)
                {
                    int total = int.Parse(TargetTotalText.text);
                    StartCoroutine(DoAnim(TargetTotalText, total, (int)(total + count), 1, () =>
                    {
                        DOVirtual.DelayedCall(0.2f, () =>
                        {
                            transform.gameObject.SetActive(false);
                        }
                        );

                    }
                    ));
                }

                if (TargetMultiText != null)
                {
                    // Drops the first character, expected to be the "x", so "x2" becomes 2 and the
                    // label then reads "x4".
                    int multiplier = int.Parse(TargetMultiText.text.Remove(0, 1));
                    TargetMultiText.text = "x" + (2 * multiplier).ToString();
                }
            
         });
        }
    }

    /// <summary>
    /// Adds TargetText's value to money straight away and counts the shown numbers up by reward *
    /// pesent. Example: TargetText "100", TargetTotalText "500" and pesent 1 count up to 200 and
    /// 600.
    /// </summary>
    public void CoinRewardWithAnim(float pesent =1)
    {
        int reward = int.Parse(TargetText.text);
        Main.Sington().GetUserData().money += reward;
        if (cashAnimText != null)
        {
            cashAnimText.text = "+" + TargetText.text;
        }
        if (cashAnim != null)
        {
            cashAnim.GetComponent<GetRewardAnim>().PlayAnim();
            DOVirtual.DelayedCall(cashAnim.GetComponent<GetRewardAnim>().animTime, () =>
         {
             MasterAudio.PlaySound("Buy");
              if (TargetText != null)
             {
                 MasterAudio.PlaySound("GetReward");
                 StartCoroutine(DoAnim(TargetText, reward, (int)(reward + reward * pesent), 1, () =>
                 {

                       DOVirtual.DelayedCall(0.2f, () =>
                       {
                           transform.gameObject.SetActive(false);
                       }
                       );
                   }
                 ));
             }
               
            if (TargetTotalText != null)
            {
                int total = int.Parse(TargetTotalText.text);
                StartCoroutine(DoAnim(TargetTotalText, total, (int)(total + reward * pesent), 1, () =>
                {
 
                    DOVirtual.DelayedCall(0.2f, () =>
                    {
                        transform.gameObject.SetActive(false);
                    }
                    );

                }
                ));
            }

            if (TargetMultiText != null)
            {
                int multiplier = int.Parse(TargetMultiText.text.Remove(0, 1));
               TargetMultiText.text = "x" + (2 * multiplier).ToString();
            }
            
         });
        }
    }

    /// <summary>
    /// Counts linearly from from to to over time seconds. While TimeManager.scale is zero it reads
    /// the unscaled delta, so the count still advances during a pause.
    /// </summary>
    public IEnumerator DoAnim(Text numberText, int from, int to, float time = 2, Action callback = null)
    {
        float timer = 0f;
        while (timer <= time)
        {
            if (TimeManager.scale == 0)
            {
                timer += Time.unscaledDeltaTime;
            }
            else
            {
                timer += Time.deltaTime;
            }
            numberText.text = ((int)(from + (timer / time) * (to - from))).ToString();
            yield return null;
        }
        // The last loop frame can overshoot; for example, timer 1.02 of 1 s shows 202 when
        // counting from 100 to 200. So the exact end value is written before the callback.
        numberText.text = to.ToString();

        if (callback != null)
            callback();
    }

}
