/*
 * Keeps the six store data sets in a lazily created singleton. Each field starts as an empty
 * message object, so readers get non-null data before the server sends anything. When an
 * OpInitStore message arrives through ReciveMessage, all six are replaced at once by the sets it
 * carries. Other opcodes change nothing.
 */
using SelveNo;
using UnityEngine;

public class StoreManager : IGameMessageReceiver, IFixedUpdate, IRenderUpdate
{
    private static StoreManager instance;
    public static StoreManager Instance
    {
        get
        {
            // The first access creates the instance, and later accesses return that same object.
            if (null == instance)
            {
                instance = new StoreManager();
                return instance;
            }
            else
            {
                return instance;
            }
        }
    }

    #region 商城信息

    /// <summary>
    /// 每日特惠
    /// </summary>
    public DailyStore dailyStoreData = new DailyStore();

    /// <summary>
    /// 特定活动代币
    /// </summary>
    public ActivityStoreMsg activityStoreData = new ActivityStoreMsg();

    /// <summary>
    /// 宝箱商店
    /// </summary>
    public ChestStoreMsg chestStoreData = new ChestStoreMsg();

    /// <summary>
    /// 道具商店
    /// </summary>
    public ItemStoreMsg itemStoreData = new ItemStoreMsg();

    /// <summary>
    /// 金币商店
    /// </summary>
    public CoinStoreMsg coinStoreData = new CoinStoreMsg();

    /// <summary>
    /// 钻石商店
    /// </summary>
    public DiamondStoreMsg diamondStoreData = new DiamondStoreMsg();

    #endregion

    #region 消息处理

    public void ReciveMessage(Google.Protobuf.IMessage message)
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpInitStore:
                InitAllStoreData(message);
                break;
            case OPCODE_GAME.OpBuyEquip:
                break;
        }
    }

    /// <summary>
    /// 初始化商城信息
    /// </summary>
    /// <param name="message"></param>
    void InitAllStoreData(Google.Protobuf.IMessage message)
    {
        // The as-cast gives null for any other message type, and the next line would then throw.
        var storeData = message as InitStoreMsg;
        // These assignments swap in the message's objects. Any code still holding a reference to
        // an older set keeps seeing the old data.
        dailyStoreData = storeData.DailyStore;
        activityStoreData = storeData.ActivityStore;
        chestStoreData = storeData.ChestStoreMsg;
        itemStoreData =storeData.ItemStoreMsg;
        coinStoreData = storeData.CoinStoreMsg;
        diamondStoreData = storeData.DiamondStoreMsg;
    }
    #endregion

    public void OnRenderUpdate() {}
    public void OnFixedUpdate(uint deltaTime)
    {

    }
}
