/*
 * Decides when a car is parked: the centre trigger must hold the car's marker, all four side
 * triggers must be clear and the car's flat speed must be under 0.1. Holding that for completeTime
 * seconds sets succeed, sends ParkOK with the marker to this object and posts
 * ParkCompleteSendMessge; from then on Update returns at once. A ParkInfo bar loaded from
 * Resources shows progress and is destroyed on completion or when the centre empties.
 */
using UnityEngine;
using UnityEngine.UI;
public class ParkArea : MonoBehaviour
{

    public ParkTriger[] Sides;
    public ParkTriger center;
    public float angle;
    public float time;
    public float progress;
    public bool succeed ;

    public ParkInfo bar;

    public float completeTime = 2;

    private float targetSpeed = 0;
    // Use this for initialization
    void Start()
    {
 
    }

    public string ParkCompleteSendMessge = "ParkComplete";
    // Update is called once per frame
    void Update()
    {
        if(succeed)
        {
            return;
        }


        if (center.hitCount > 0 && !succeed)
        {
            // The marker's parent must carry the Rigidbody. Vertical velocity is dropped, so
            // falling or bouncing does not count as moving.
            Vector3 speedVec = center.target.parent.GetComponent<Rigidbody>().velocity;
            speedVec.y = 0;
            targetSpeed = speedVec.magnitude;  // 可以停车了

            if (Sides[0].hitCount == 0 && Sides[1].hitCount == 0 && Sides[2].hitCount == 0 && Sides[3].hitCount == 0 && center.hitCount > 0 && targetSpeed < 0.1f) //4 个方向都没有 只有1个
            {


              if(!bar)
                {
                    bar = (Instantiate(Resources.Load("ParkInfo")) as GameObject).GetComponent<ParkInfo>();
                }

                time += Time.deltaTime;
                // With completeTime 2, about 120 still frames at 60 frames per second finish the
                // park; any frame that breaks the conditions sets time back to 0.
                if(time >= completeTime)
                {
                    time = completeTime;
                    succeed = true;
                    if (bar)
                    {
                        Destroy(bar.gameObject);
                    }
                    gameObject.SendMessage("ParkOK",center.target.gameObject,SendMessageOptions.DontRequireReceiver);
                    NotificationCenter.DefaultCenter.PostNotification(this, ParkCompleteSendMessge);
                }
                // progress is updated after SetBar, so the bar shows the previous frame's value.
                bar.SetBar(progress);
            }
            else
            {
                time = 0;
            }
            progress = time / completeTime;

            
        }
        else
        {
            

            if (bar)
            {
                Destroy(bar.gameObject);
            }
        }
    }
}
