/*
 * Runs one customisation slot in the car shop, for a wheel, paint, board or ornament. LoadData
 * shows the slot as locked or unlocked. A click either applies an unlocked item or offers a
 * purchase. Paying goes through BuyYes, which takes cash and then calls SuccessUnlockItem; the
 * rewarded video path ends in BuyUnlock and charges nothing. Lock state and price come from the
 * CarItemsView component on the same object, while icon, colour and equip flag come from the
 * record given to LoadData, and every change is broadcast as a NotificationCenter message.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class ItemBuyButton : RewardWatchAdButtonItem
{
    /// <summary>
    /// 颜色
    /// </summary>
    public Image paintColor;

    public Image button;

    /// <summary>
    /// Lock overlay for the slot: SetLock activates its object and, for boards, also enables its
    /// Image; SetUnLock deactivates the object and, for boards, disables the Image.
    /// </summary>
    public Image carlock;

    public Text needmoney;

    /// <summary>
    /// Supplies the icon, paint colour and equip flag; lock state and price are read from
    /// CarItemsView._data instead.
    /// </summary>
    public GameDataEditor.GDEItemData data;

    public ItemType type;

    public bool isADunLock;

    public enum ItemType
    {
        wheel,
        paint,
        board,
        decorate
    }

    public GameObject putdown;

    /// <summary>
    /// When true, a locked item opens the combined buy-or-watch dialog; when false, OnClick uses a
    /// separate prompt for each type.
    /// </summary>
    public bool watchAdOption = true;
    // Use this for initialization
    void Start()
    {
        // Fills inherited delegate fields: the one that takes the button starts the rewarded
        // video, and the one with no arguments runs BuyUnlock, the unlock with no charge.
        availableActionButton = new Action<RewardWatchAdButtonItem>(OnClickWatchVideoButton);
        finishWatchAdAction = new Action(BuyUnlock);
    }

    private bool isInit = false;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="ndata"></param>
    public void LoadData( GameDataEditor.GDEItemData ndata)
    {
        data = ndata;
        // putdown is optional here; for ornaments it marks the item as equipped.
        if (putdown)
        {
            putdown.SetActive(data.isequip);
        }
        if (data.isunlcok)
        {
            SetUnLock();
        }
        else
        {
            SetLock();
        }
    }

    public void OnClick()
    {
        MasterAudio.PlaySound("Menu_Click01");
        // Lock state is read from CarItemsView rather than from data: ChangeData applies or
        // toggles unlocked items, and locked ones go to a purchase prompt.
        if (this.gameObject.GetComponent<CarItemsView>()._data.isunlcok)
        {
            ChangeData();
        }
        else
        {
            if (watchAdOption)
            {
                ShowUnlockDialog();
            }
            else
            {
                // Without the ad option, paint and wheel ask for confirmation and hand BuyYes to
                // the dialog, boards are bought at once without asking, and ornaments hand over
                // OnClickWatchVideo.
                if (type == ItemType.paint)
                {
                    InfoWindowsCtrl.AddInfo(this.gameObject, "Do you wanna buy this paint?", "BuyYes");

                }
                if (type == ItemType.wheel)
                {
                    InfoWindowsCtrl.AddInfo(this.gameObject, "Do you wanna buy this tyre?", "BuyYes");

                }

                if (type == ItemType.board)
                {
                    BuyYes();

                }
                if (type == ItemType.decorate)
                {
                    InfoWindowsCtrl.AddInfo(this.gameObject, "Do you wanna watch a video to unlock this ornament?", "OnClickWatchVideo");

                }
            }

        }

    }

    public void ShowUnlockDialog()
    {
        if (type == ItemType.paint)
        {
            WatchAdToUnlockItem.AddInfo(this.gameObject, "Do you wanna unlock this paint?", data.money.ToString(),
                "BuyYes", "SuccessUnlockItem");
        }
        if (type == ItemType.wheel)
        {
            WatchAdToUnlockItem.AddInfo(this.gameObject, "Do you wanna unlock this tyre?", data.money.ToString(),
                "BuyYes", "SuccessUnlockItem");

        }

        if (type == ItemType.board)
        {
            // Boards show the price from CarItemsView._data and the other types show it from data,
            // but BuyYes always charges CarItemsView._data.money.
            WatchAdToUnlockItem.AddInfo(this.gameObject, "Do you wanna unlock this breast board?", this.gameObject.GetComponent<CarItemsView>()._data.money.ToString(),
                "BuyYes", "SuccessUnlockItem");

        }
        if (type == ItemType.decorate)
        {
            WatchAdToUnlockItem.AddInfo(this.gameObject, "Do you wanna watch a video to unlock this ornament?", data.money.ToString(),
                "BuyYes", "SuccessUnlockItem");

        }
    }

    public void DischargeOnEquip()
    {
        DischargeOrnament();

    }
    void DischargeOrnament()
    {
        data.isequip = false;

        NotificationCenter.DefaultCenter.PostNotification(this, "ChangeDecorate");
    }
    void ChangeData()
    {
       
        if (type == ItemType.paint)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeColor");

        }
        if (type == ItemType.wheel)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeWheel");

        }

        if (type == ItemType.board)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeBoard");

        }
        if (type == ItemType.decorate)
        {
            // Each click toggles an ornament's equip flag and its marker; putdown is used here
            // without the null check LoadData makes, so ornament slots need it assigned.
            if (data.isequip)
            {
                data.isequip = false;

            }
            else
            {
                data.isequip = true;
            }
            putdown.SetActive(data.isequip);
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeDecorate");
        }
    }

    public void OnClickWatchVideoButton(RewardWatchAdButtonItem targetButton)
    {
        ZallalinSDK.Instance().WatchRewardUnityVideoAd(targetButton);
    }

    /// <summary>
    /// Video reward path: unlocks without charging cash (an ornament is equipped as it unlocks) and
    /// always posts ChangeDecorate, whatever the item type.
    /// </summary>
    void BuyUnlock()
    {
        Debug.Log("成功解锁");
        this.gameObject.GetComponent<CarItemsView>()._data.isunlcok = true;
        if (type == ItemType.decorate)
        {
            data.isequip = true;
        }
        SetUnLock();

        NotificationCenter.DefaultCenter.PostNotification(this, "ChangeDecorate");

        MasterAudio.PlaySound("Buy");

    }
    void BuyYes()
    {
        // Takes the price off user cash only when the cash covers it. For example, 500 cash and a
        // price of 300 leave 200 and unlock the item, while 200 cash opens the not-enough-cash
        // prompt; equal amounts pass.
        if (Main.Sington().GetUserData().money >= this.gameObject.GetComponent<CarItemsView>()._data.money)
        {

            Main.Sington().GetUserData().money -= this.gameObject.GetComponent<CarItemsView>()._data.money;

            SuccessUnlockItem();
        }
        else
        {
            InfoWindowsCtrl.AddInfo(this.gameObject, "Not enough cash!\nDo you wanna buy some?", "GoShop");
        }
    }
    public void SuccessUnlockItem()
    {
        this.gameObject.GetComponent<CarItemsView>()._data.isunlcok = true;
        SetUnLock();
        // isequip is reset first, so ChangeData's toggle leaves a newly bought ornament equipped;
        // the other types only post their change message.
        data.isequip = false;
        ChangeData();
        MasterAudio.PlaySound("Buy");
    }

    void GoShop()
    {
        eeGames.Widget.WidgetManager.Instance.Push(eeGames.Widget.WidgetName.ShopPanle, true, false, false, false);
    }
    public override void OnUnityVideoAdCompleted()
    {
        BuyUnlock();
    }

    void SetLock()
    {
        // Paint slots show their colour at half brightness. Unity scales all four channels, so
        // alpha is set back to 1: for example (1, 0.4, 0.2, 1) becomes (0.5, 0.2, 0.1, 1).
        Color c = this.gameObject.GetComponent<CarItemsView>()._data.paintcolor * 0.5f;
        if (type == ItemType.paint)
        {


            c.a = 1;
            paintColor.color = c;

        }
        if (type == ItemType.wheel)
        {
            c = Color.white * 0.5f;
            c.a = 1;
            paintColor.sprite = Resources.Load<Sprite>("Icon/" + data.icon);
            paintColor.SetNativeSize();
        }
        if (type == ItemType.board)
        {
            c = Color.white * 0.5f;
            c.a = 1;
            paintColor.SetNativeSize();
            carlock.enabled = true;

        }
        if (type == ItemType.decorate)
        {


            c = Color.white * 0.5f;
            c.a = 1;
            paintColor.sprite = Resources.Load<Sprite>("Icon/" + data.icon);
            paintColor.SetNativeSize();

        }
        // Every locked slot gets an opaque mid-grey button, whatever its type.
        c = Color.white * 0.5f;
        c.a = 1;
        button.color = c;
        carlock.gameObject.SetActive(true);
        if (needmoney)
        {
            // needmoney is optional; it shows the price taken from CarItemsView._data.
            needmoney.text = "" + this.gameObject.GetComponent<CarItemsView>()._data.money;
        }
    }

    void SetUnLock()
    {
        // Wheels and ornaments load their sprite from Resources under Icon/ plus data.icon, at
        // native size and full colour; paint shows its real colour.
        if (type == ItemType.wheel)
        {
            paintColor.sprite = Resources.Load<Sprite>("Icon/" + data.icon);
            paintColor.SetNativeSize();
            paintColor.color = Color.white;
        }
        if (type == ItemType.board)
        {
            carlock.enabled = false;
        }
        if (type == ItemType.paint)
        {
            paintColor.color = data.paintcolor;
        }
        if (type == ItemType.decorate)
        {
            paintColor.sprite = Resources.Load<Sprite>("Icon/" + data.icon);
            paintColor.SetNativeSize();
            paintColor.color = Color.white;

        }
        if (putdown)
        {
            putdown.SetActive(data.isequip);
        }
        button.color = Color.white;
        // Reverses the steps SetLock applies to every type: a full-white button and a hidden lock
        // overlay.
        carlock.gameObject.SetActive(false);
    }

}
