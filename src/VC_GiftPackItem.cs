/*
 * Shows one time-limited gift bag: OnEnable loads the reward prefabs and wires the buy button,
 * SetParams fills limits and rewards from a GiftBag and subscribes the countdown, and Update ticks
 * that countdown each second until it reaches zero and hides the entry. BoughtCount comes from the
 * server only on the first SetParams and then grows locally with each click. SetParams needs the
 * button, cost text and content found in OnEnable, so it must come after the object is enabled.
 */
using SelveNo;
using System;
using UnityEngine;
using UnityEngine.UI;

public class VC_GiftPackItem : MonoBehaviour,IUpdate
{
    const String VC_CHEST_GIFT_PATH =  "UIPrefab/ViewComponet/Store/VC_ChestGiftItem";
    const String VC_GEMGIFT_PATH = "UIPrefab/ViewComponet/Store/VC_GemGiftItem";
    const String VC_EQUIP_GIFT_PATH = "UIPrefab/ViewComponet/Store/VC_EquipGiftItem";
    TimerHandler timeSpan;
    private Text endTimetText;
    private Text cost;
    private Button buyBtn;
    public UInt32 id;
    private int price;
    public int BoughtCount;
    public int MaxCount;
    private long endTime;
    private long RemainTime;
    private Transform content;

    private GameObject ChestGiftItemPrefab;
    private GameObject EquipGiftItemPrefab;
    private GameObject GemGiftItemPrefab;

    private bool Inited;
    void OnEnable()
    {
        // The null checks keep the prefabs across disable and enable, so each one is loaded only
        // once per component.
        if (ChestGiftItemPrefab == null)
        {
            ChestGiftItemPrefab = ResourceManager.Instance.Load<GameObject>(VC_CHEST_GIFT_PATH);
        }
        if (EquipGiftItemPrefab == null)
        {
            EquipGiftItemPrefab = ResourceManager.Instance.Load<GameObject>(VC_EQUIP_GIFT_PATH);
        }
        if (GemGiftItemPrefab == null)
        {
            GemGiftItemPrefab = ResourceManager.Instance.Load<GameObject>(VC_GEMGIFT_PATH);
        }

        endTimetText = transform.FindChildRecursive("TimerText").GetComponent<Text>();
        buyBtn = transform.FindChildRecursive("BuyBtn").GetComponent<Button>();
        cost = buyBtn.transform.FindChildRecursive("Text").GetComponent<Text>();
        // Earlier listeners are cleared before adding, so one click runs the handler once.
        buyBtn.onClick.RemoveAllListeners();
        buyBtn.onClick.AddListener(() =>
        {
            // A click requests one bag, counts it locally and disables the button; a later
            // SetParams re-enables it only while MaxCount exceeds BoughtCount.
            if (BoughtCount <= MaxCount)
            {
                var ASShopGiftBagMsg = new ASShopGiftBagMsg();
                ASShopGiftBagMsg.GiftBagId = id;
                ASShopGiftBagMsg.Count = 1;
                BoughtCount++;
                Singleton<Game>.Instance.SendExternalMsg(ASShopGiftBagMsg);
                buyBtn.interactable = false;
            }
        });

        content = transform.FindChildRecursive("Content");
    }

    public void SetParams(GiftBag data)
    {
        id = data.Id;
        price = data.Price;
        MaxCount = data.MaxCount;
        endTime = data.EndTime;
        // Update counts this down by one per elapsed second, so the value is treated as seconds.
        RemainTime = (data.EndTime - DateTimeHelper.utcNow);
        timeSpan += new TimerHandler(ShowTime);
        // Rewards are instantiated only on the first call, so repeated SetParams calls do not
        // stack duplicate children under content.
        if (!Inited)
        {
            Inited = true;
            BoughtCount = data.ShopedCount;
            if (MaxCount > BoughtCount)
            {
                buyBtn.interactable = true;
                cost.text = TextManager.Instance["TXT_00282"];
            }
            else
            {
                buyBtn.interactable = false;
                cost.text = TextManager.Instance["TXT_00281"];
            }
            if (data.GiftChests != null && data.GiftChests.Count != 0)
            {
                for (int index = 0; index < data.GiftChests.Count; index++)
                {
                    var child = Instantiate(ChestGiftItemPrefab, content);
                    VC_ChestGiftItem item = child.GetComponent<VC_ChestGiftItem>();
                    item.SetParams(data.GiftChests[index]);
                }
            }
            if (data.GiftEquips != null && data.GiftEquips.Count != 0)
            {
                for (int index = 0; index < data.GiftEquips.Count; index++)
                {
                    var child = Instantiate(EquipGiftItemPrefab, content);
                    VC_EquipGiftItem item = child.GetComponent<VC_EquipGiftItem>();
                    item.SetParams(data.GiftEquips[index]);
                }
            }
        }

        // This check repeats after the first-call block so later calls refresh the button from the
        // locally advanced BoughtCount; for example, MaxCount 3 with BoughtCount 3 disables it.
        if (MaxCount > BoughtCount)
        {
            buyBtn.interactable = true;
            cost.text = TextManager.Instance["TXT_00282"];
        }
        else
        {
            buyBtn.interactable = false;
            cost.text = TextManager.Instance["TXT_00281"];
        }
    }

    public void Updata(UInt32 id)
    {
        buyBtn.interactable = false;
        cost.text = "已购买";
    }
    void ShowTime(long time)
    {
        String dateTime;
        // 86400 seconds is one day: 90000 gets the day-and-hour string, while 3600 gets the
        // day-hour-minute string.
        if (time >= 24 * 60 * 60)
        {
            dateTime = DateTimeHelper.getDayAndHourStr(time);
        }
        else
        {
            dateTime = DateTimeHelper.getDayHourMinuteStr(time);
        }
        endTimetText.text = dateTime;
    }

    float timeTeb = 0;
    void Update()
    {
        if(timeSpan != null)
        {
            timeTeb += Time.deltaTime;
            // Each full second of accumulated deltaTime fires one tick, and subtracting 1 carries
            // the fraction over: 1.03 ticks once and leaves 0.03. At most one tick happens per
            // frame.
            if(timeTeb >= 1)
            {
                timeSpan(RemainTime);
                RemainTime--;
                timeTeb--;
                if (RemainTime <= 0)
                {
                    // Removing ShowTime stops further ticks before the entry is hidden, which in
                    // turn runs OnDisable.
                    timeSpan = timeSpan - ShowTime;
                    transform.gameObject.SetActive(false);
                }
            }
        }
    }

    void OnDisable()
    {
        timeSpan = timeSpan - ShowTime;
    }
}
