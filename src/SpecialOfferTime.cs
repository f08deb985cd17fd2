/*
 * Runs a repeating timed special offer whose schedule survives restarts in PlayerPrefs. Times are
 * absolute seconds stored as strings: lastRemainTime is when the next offer opens,
 * futureTime_30min is when the open one closes, and SpecialOfferShowFlag is 1 during an offer.
 * Update keeps the offer hidden until lastRemainTime passes, then opens it and schedules the next
 * one. It then shows a countdown until the close time and goes back to waiting. Showing and hiding
 * is done by scaling this object between one and zero.
 */
using UnityEngine;
using UnityEngine.UI;
using eeGames.Widget;

public class SpecialOfferTime : MonoBehaviour
{
    string lastRemainTime="lastRemainTime";
    string futureTime_30min="futureTime_30min";
    string SpecialOfferShowFlag="SpecialOfferShowFlag";

    public float waitTime = 3600; //特价包出现间隔
    public float showTime = 1800; //特价包出现时长

    double _lastRemainTime;          //规定出现间隔时间
    double futureTime_24Hour;
    public Text remainTime;           //特价包出现剩余时间
    public Text remainTime2;
    public GameObject special;


    void Start()
    {
        special.GetComponent<UITween>().SetHide();
        hideSpecialOffer();  //默认不显示特价
        if (PlayerPrefs.GetInt("fristStart_SpecialOffer", 0) == 0)
        {
            PlayerPrefs.SetInt("fristStart_SpecialOffer", 1);
            PlayerPrefs.SetInt(SpecialOfferShowFlag, 0);
             // Timestamps are seconds since DateTime.MinValue, so they keep counting past New Year.
             PlayerPrefs.SetString(lastRemainTime, ((System.DateTime.Now - System.DateTime.MinValue).TotalSeconds + waitTime).ToString());
             PlayerPrefs.SetString(futureTime_30min, ((System.DateTime.Now - System.DateTime.MinValue).TotalSeconds + showTime).ToString());

        }
        // Cached copy of the next opening time; Update rereads it only when it reschedules.
        _lastRemainTime = double.Parse(PlayerPrefs.GetString(lastRemainTime));
    }

    void Update()
    {
        if (CanUpdateTime())
        {
            hideSpecialOffer();
            float timeToNextOffer; //距离上一次出现特价包相差的时间
            timeToNextOffer = (float)(_lastRemainTime - ((System.DateTime.Now - System.DateTime.MinValue).TotalSeconds));
            if (timeToNextOffer <= 0)
            {
                PlayerPrefs.SetInt(SpecialOfferShowFlag, 1);
                // The next opening is a full showTime plus waitTime ahead. Example: with waitTime
                // 3600, showTime 1800 and first launch at T, the offer opens at T+3600, closes at
                // T+5400 and reopens at T+9000.
                PlayerPrefs.SetString(lastRemainTime, ((System.DateTime.Now - System.DateTime.MinValue).TotalSeconds + showTime + waitTime).ToString());
                _lastRemainTime = double.Parse(PlayerPrefs.GetString(lastRemainTime));
                PlayerPrefs.SetString(futureTime_30min, ((System.DateTime.Now - System.DateTime.MinValue).TotalSeconds + showTime).ToString());
          
            }
           

        }
        else
        {
            showSpecialOffer(); //显示特价包
            float offerTimeLeft;//特价包出现剩余的时间
            offerTimeLeft = (float)(double.Parse(PlayerPrefs.GetString(futureTime_30min)) - ((System.DateTime.Now - System.DateTime.MinValue).TotalSeconds));
           SetTime(remainTime, offerTimeLeft);
            SetTime(remainTime2, offerTimeLeft);
            if (offerTimeLeft <= 0)
            {
                PlayerPrefs.SetInt(SpecialOfferShowFlag, 0);
                hideSpecialOffer();
            }
        }
    }
    // 手动打开特价包
    public void OnShow()
    {
        special.GetComponent<UITween>().ShowAllThisName();
    }
    //手动关闭
    public void OnClose()
    {
           special.GetComponent<UITween>().HideAllThisName();

    }

    //达到出现时间，暂时开启
    public bool CanUpdateTime()
    {
        if (PlayerPrefs.GetInt(SpecialOfferShowFlag) == 1)
        {
            return false;
        }
        return true;
    }


    public void showSpecialOffer()
    {
        if (transform.localScale != Vector3.one)
        {
             transform.localScale = Vector3.one; //show
         }
    }

    public  void hideSpecialOffer()
    {
        // Scale doubles as the visibility state, so OnClose runs only on the frame the offer
        // becomes hidden, not on every waiting frame.
        if (transform.localScale != Vector3.zero)
        {
            transform.localScale =Vector3.zero;//hide
            OnClose();
        }
    }

    public void SetTime(Text text,float time)
    {
        // Under an hour the time shows as mm:ss, so 125.7 gives "02:05". Longer times use hh:mm:ss
        // from TimeSpan, whose Hours drops whole days.
        if(time<3600)
        {
            int minutes, seconds;
            float secondsLeft;
            minutes = (int)(time / 60);
            secondsLeft = time - minutes * 60;
            seconds = (int)secondsLeft;
            text.text = minutes.ToString("00") + ":" + seconds.ToString("00");
        }else
        {

            System.TimeSpan t = System.TimeSpan.FromSeconds(time);
            text.text =string.Format("{0:D2}:{1:D2}:{2:D2}",
                        t.Hours,
                        t.Minutes,
                        t.Seconds);
        }
 
    }
}
