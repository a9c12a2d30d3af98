using Google.Protobuf;
using SelveNo;

/// <summary>
/// Panel of chest slots; it registers itself with ChestManager so per-second ticks and state
/// updates reach every slot.
/// </summary>
public class ChestPanel : ViewComponetBase
{
    /// <summary>
    /// Static, so the flag is shared by every ChestPanel instance and outlives a single panel until
    /// OnLeave clears it.
    /// </summary>
    static bool inited = false;
    private VC_BaseChest[] chests;

    // Initialize chest panel
    public override void Intial(params object[] paras)
    {
        // Find all chest in the scene / active or not.
        chests = transform.GetComponentsInChildren<VC_BaseChest>();
        // Registered before the Inited check, so a panel opened before ChestManager is ready still
        // receives MsgChestInited later.
        ChestManager.Instance.chestPanel = this;
        // If initialized , init the chests.
        if(ChestManager.Inited)
        {
            Init();
        }
    }

    public void Init()
    {
        // Set before the slots are initialised, so onStateUpdate is forwarded from here on.
        inited = true;
        // Init chests.
        for(int i = 0;i< chests.Length; ++i)
        {
            chests[i].Init();
        }
    }

    // Function to response when a tick tock passed.
    public void OnSecondTick(long now)
    {
        // Every 4 seconds, update the tip and blink the chest slots.
        if(now % 4 == 0)
        {
            // Tip text changes and the blink flag is set only on ticks where now is a multiple of
            // 4, e.g. 8 and 12 but not 9.
            VC_ChestPos.UpdateShowTip();
            VC_ChestPos.blink = true;
        }
        else
        {
            VC_ChestPos.blink = false;
        }
        // The tap hint is refreshed on every tick, unlike the tip.
        VC_ChestPos.UpdateShowTap();
        // Notice all the chests that the state need to update
        if(true == inited)
        {
            for (int i = 0; i < chests.Length; ++i)
            {
                chests[i].onSecondTick(now);
            }
        }
        else // init the chests.
        {
            // A tick that arrives before Init runs initialises the slots itself, so they never
            // miss a countdown update.
            Init();
            for (int i = 0; i < chests.Length; ++i)
            {
                chests[i].onSecondTick(now);
            }
        }
    }
    public override void OnLeave()
    {
        // Clearing the static flag makes the next panel call Init on its first tick.
        inited = false;
        ChestManager.Instance.chestPanel = null;
    }
	public void onStateUpdate(uint id , long now)
    {
        // State updates before Init are dropped; the first tick re-reads the state anyway.
        if (true == inited)
        {
            for (int i = 0; i < chests.Length; ++i)
            {
                chests[i].onStateUpdate(id, now);
            }
        }
    }
    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);

        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgChestInited:
                // Re-runs Intial to collect the slots and initialise them once ChestManager
                // reports it is ready.
                Intial();
                    break;
        }
    }
}
