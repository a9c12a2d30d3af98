/*
 * Runs the daily store panel: it shows or hides itself by part, counts down to the next daily
 * refresh and sends buy or refresh requests. StoreView gives it the configured refresh time
 * through SetParams. OnEnable turns that into seconds left, and Update ticks the count down
 * through RefreshHandler until it reaches zero. BuyEquip either sends a request or asks StoreView
 * for a tip whose callbacks open the gem tab or request a new daily set.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using SelveNo;

public class TheDailyStore : MonoBehaviour,IStoreView
{
    StoreView storeViewScript;

    public const string SHOPPING_ITEM_PATH = "UIPrefab/Viewcomponet/VC_ShoppingItem";

    /// <summary>
    /// 显示商品的容器
    /// </summary>
    private RectTransform content;

    private List<ShoppingItem> shopItemlist;

    private GameObject PrefabShoppingItem;

    private StorePart part;

    private Text RefreshTime;

    private bool Inited;

    TimerHandler RefreshHandler;

    /// <summary>
    /// 刷新剩余的时间的最后一刻
    /// </summary>
    private long LastTime;

    private long RefreshTimeNumber;

    /// <summary>
    /// 刷新剩余的时间的值
    /// </summary>
    private long RemainTime;

    private float timeTeb = 0;

    void Awake()
    {
        storeViewScript = FindObjectOfType<StoreView>();

        RefreshTime = CoordinateSysExt.FindChildRecursive(transform, "RefreshTime", false).GetComponent<Text>();
    }

    void OnEnable()
    {
        DateTime now = DateTime.UtcNow;

        long serverNow = (long)(now - new DateTime(1970, 1, 1)).TotalSeconds;

        // Seconds until the refresh time within the current UTC day. For example, a refresh time
        // of 3600 at 00:30 UTC, which is 1800 seconds into the day, leaves 1800. Past that time,
        // the result is zero or negative.
        RemainTime = RefreshTimeNumber - ((serverNow) % 86400);

        RefreshHandler += ShowTime;
    }

    public void SetParams(StorePart part, long LastTime, long refreshtime)
    {
        this.part = part;

        this.LastTime = LastTime;

        this.RefreshTimeNumber = refreshtime;

        DateTime now = DateTime.UtcNow;

        long serverNow = (long)(now - new DateTime(1970, 1, 1)).TotalSeconds;
    }

    void ShowTime(long time)
    {
        string str;

        if (time >= 86400)
        {
            str = DateTimeHelper.getDayAndHourStr(time);
        }
        else
        {
            str = DateTimeHelper.getDayHourMinuteStr(time);
        }
        RefreshTime.text = str;
    }

    /// <summary>
    /// 购买装备
    /// </summary>
    /// <param name="id"></param>
    /// <param name="cost"></param>
    public void BuyEquip(uint id, int cost)
    {
        // A request is sent only while the countdown is positive and diamonds cover the cost. Each
        // failed condition shows its own tip.
        if (RemainTime > 0 && Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond >= cost)
        {
            BuyEquip temp = new BuyEquip();

            temp.Id = id;

            Singleton<Game>.Instance.SendExternalMsg(temp);
        }

        if(RemainTime<=0)
        {
            storeViewScript.ShowTip(TipType.Refresh, StorePart.DailyStore,RefreshStoreHandler);
        }

        if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Diamond < cost)
        {
            storeViewScript.ShowTip(TipType.GoBuyGem, StorePart.GemStore, BuyGemHandler);
        }
    }

    public void OnOtherShow(StorePart part)
    {
        if (this.part == part)
        {
            transform.gameObject.SetActive(true);
        }
        else
        {
            transform.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        if (RefreshHandler != null)
        {
            timeTeb += Time.deltaTime;

            // Subtracting one keeps the leftover fraction, so ticks stay close to one per second.
            if (timeTeb >= 1)
            {
                RefreshHandler(RemainTime);

                RemainTime--;

                timeTeb--;

                if (RemainTime <= 0)
                    RefreshHandler -= ShowTime;
            }
        }
    }

    void OnDisable()
    {
        RefreshHandler -= ShowTime;
    }

    void BuyGemHandler()
    {
        storeViewScript.ShowShoppingItem(StorePart.GemStore);
    }

    /// <summary>
    /// 刷新商品
    /// </summary>
    void RefreshStoreHandler()
    {
        DailyStore temp = new DailyStore();

        Singleton<Game>.Instance.SendExternalMsg(temp);
    }

    void CloseHandler()
    {
        return;
    }
}
