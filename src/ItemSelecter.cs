/*
 * Singleton that tracks which ball (while shooting) or gloves (while keeping) the local player
 * uses in each round, and what the opponent last chose, driven by incoming game messages.
 * Round-start opcodes set the role, pick the remembered or equipped item through SetShoot,
 * announce it with a SelectedItemMsg and apply the models through EntityGenerator and Ball.
 * OpSelectedItem messages are accepted only until MsgBallShootParasSetted; they apply the local
 * choice through SetItemId with check false and record opponent changes. OpStartGame clears the
 * remembered ids.
 */
using SelveNo;
using System.Collections.Generic;
using UnityEngine;

public class ItemSelecter : IGameMessageReceiver
{
    private const bool myPlayer = true;
    private const bool oppPlayer = false;
    private readonly List<Equipment> myUseItems = new List<Equipment>();
    /// <summary>
    /// An id of 0 means no choice is remembered in this game; the Get*Item properties then return
    /// null.
    /// </summary>
    private uint myLastBallId;
    private uint myLastGlovesId;

    private uint oppLastGlovesId;
    private uint oppLastBallId;
    /// <summary>
    /// True from the start of a round until the shot parameters are set; while false,
    /// OpSelectedItem messages are ignored.
    /// </summary>
    private bool canReplaceItem = true;

    private ItemSelecter() { }

    private static ItemSelecter _instance;

    /// <summary>
    /// Optional; Show refreshes the panel only when one has been assigned.
    /// </summary>
    public SelectItemPanel panel { private get; set; }

    public uint itemId
    {
        get;
        private set;
    }

    public Equipment item
    {
        get;
        private set;
    }

    public bool shooter
    {
        get;
        private set;
    }

    /// <summary>
    /// Set at each round start so that only the first Show of a shooting round resets the default
    /// hand.
    /// </summary>
    public bool newRound
    {
        get;
        private set;
    }


    public Equipment GetMyBallItem
    {
        get
        {
            if (myLastBallId != 0)
            {
                return EquipManager.Instance.GetEquipment(myLastBallId);
            }
            return null;
        }
    }

    public Equipment GetMyGloveItem
    {
        get
        {
            if (myLastGlovesId != 0)
            {
                return EquipManager.Instance.GetEquipment(myLastGlovesId);
            }
            return null;
        }
    }

    public Equipment GetOppBallItem
    {
        get
        {
            if (oppLastBallId != 0)
            {
                return EquipManager.Instance.GetEquipment(oppLastBallId);
            }
            return null;
        }
    }

    public Equipment GetOppGloveItem
    {
        get
        {
            if (oppLastGlovesId != 0)
            {
                return EquipManager.Instance.GetEquipment(oppLastGlovesId);
            }
            return null;
        }
    }

    private List<Equipment> ballItems { get; set; }
    private List<Equipment> glovesItems { get; set; }

    public static ItemSelecter Instance
    {
        get
        {
            if (_instance == null) _instance = new ItemSelecter();

            return _instance;
        }
    }

    public List<Equipment> currentItems
    {
        get
        {
            if (shooter)
            {
                // Each list is built on the first read for its role and then reused, so later
                // changes to EquipManager.equipments are not reflected.
                if (ballItems == null) ballItems = EquipManager.Instance.equipments.FindAll(o => o.part == FacadePart.BALL);

                return ballItems;
            }
            else
            {
                if (glovesItems == null) glovesItems = EquipManager.Instance.equipments.FindAll(o => o.part == FacadePart.GLOVES);

                return glovesItems;
            }
        }
    }

    /// <summary>
    /// With check true it only sends a SelectedItemMsg and changes nothing locally; the
    /// OpSelectedItem handler calls it with check false to apply the id.
    /// </summary>
    public void SetItemId(uint itemId, bool check = true)
    {
        if (check)
        {
            SelectedItemMsg msg = new SelectedItemMsg();
            if (shooter)
            {
                msg.BallItemId = itemId;
            }
            else
            {
                msg.GlovesItemId = itemId;
            }
            Singleton<Game>.Instance.SendExternalMsg(msg);
        }
        else
        {
            this.itemId = itemId;
            // item is null when the id is not in the current role's list.
            item = currentItems.Find(o => o.id == itemId);
            if (shooter)
            {
                myLastBallId = itemId;
            }
            else
            {
                myLastGlovesId = itemId;
            }
            Show();
        }
    }

    #region PRIVATE METHODS


    /// <summary>
    /// On the first round of a game the item flagged isEquiping is used, and later rounds reuse the
    /// last remembered id; currentItems must contain an equipped item when no id is remembered.
    /// </summary>
    private void SetShoot()
    {
        if (shooter)
        {
            if (myLastBallId == 0)
            {
                item = currentItems.Find(o => o.isEquiping);
                itemId = item.id;
                myLastBallId = item.id;
            }
            else
            {
                itemId = myLastBallId;
                item = currentItems.Find(o => o.id == itemId);
            }
        }
        else
        {
            if (myLastGlovesId == 0)
            {
                item = currentItems.Find(o => o.isEquiping);
                itemId = item.id;
                myLastGlovesId = item.id;
            }
            else
            {
                itemId = myLastGlovesId;
                item = currentItems.Find(o => o.id == itemId);
            }
        }

        // The chosen id is always announced, including when it was restored from an earlier round.
        SelectedItemMsg msg = new SelectedItemMsg();
        if (shooter)
        {
            msg.BallItemId = itemId;
        }
        else
        {
            msg.GlovesItemId = itemId;
        }
        Singleton<Game>.Instance.SendExternalMsg(msg);

        Show();
    }

    /// <summary>
    /// A shooter gets a new ball model, while a keeper's own player is updated with the gloves id.
    /// </summary>
    private void Show()
    {
        if (panel != null)
        {
            this.panel.Show();
        }

        if (shooter)
        {
            Ball.GetBall().ChangeModel(EntityGenerator.Instance.Ball(itemId));
            // newRound is cleared here, so further selections within the same round skip the
            // default-hand reset.
            if (newRound)
            {
                EntityGenerator.Instance.SetDefaultHander(true);
                newRound = false;
            }
        }
        else
        {
            EntityGenerator.Instance.MyPlayerChanged(itemId);
        }
    }

    #endregion PRIVATE METHODS

    #region IGameMessageReceiver 成员

    public void ReciveMessage(Google.Protobuf.IMessage message)
    {
        // In local tests or beginner games every message is ignored, so none of the state below
        // changes.
        if (Constants.LocalTest || Singleton<Game>.Instance.IsBeginner)
        {
            return;
        }
        switch (IMessageExt.OpCode(message))
        {
            //防守方
            case OPCODE_GAME.OpStartGoalkeeping:
                // The keeper's ball shows the opponent's last ball if one is known, and otherwise
                // the default ball.
                canReplaceItem = true;
                newRound = true;
                shooter = false;
                SetShoot();
                // This runs after SetShoot, so it overrides any hand set by Show.
                EntityGenerator.Instance.SetDefaultHander(false);
                if (oppLastBallId != 0)
                {
                    Ball.GetBall().ChangeModel(EntityGenerator.Instance.Ball(oppLastBallId));
                }
                else
                {
                    Ball.GetBall().ChangeModel(EntityGenerator.Instance.DefaultBall());
                }
                NotifyUseItem();
                break;
            //进攻方
            case OPCODE_GAME.OpStartShooting:
                canReplaceItem = true;
                newRound = true;
                shooter = true;
                SetShoot();
                //防守方的手套
                if (oppLastGlovesId != 0)
                {
                    // Without a known opponent choice, unlimited gloves are set to false for the
                    // opponent.
                    EntityGenerator.Instance.OppPlayerChanged(oppLastGlovesId);
                }
                else
                {
                    EntityGenerator.Instance.SetUnLimitedGloves(false);
                }
                NotifyUseItem();
                break;
            case OPCODE_GAME.MsgBallShootParasSetted:
                //射门已经开始，不再改变道具
                canReplaceItem = false;
                break;
            case OPCODE_GAME.OpSelectedItem:
                // Once the shot has started, selections are dropped and no MsgUseItem is sent.
                if (!canReplaceItem)
                {
                    break;
                }

                SelectedItemMsg msg = message as SelectedItemMsg;
                //是射门者
                if (shooter)
                {
                    //你是射门者，对方是门将
                    if (msg.BallItemId != 0)
                    {
                        // The local player's own choice arrives in the field for the current role.
                        SetItemId(msg.BallItemId, false);
                    }

                    // Together with the check below, this applies any nonzero gloves id that
                    // differs from the last one, for a robot or a human opponent alike.
                    if (msg.GlovesItemId != 0 && msg.GlovesItemId != oppLastGlovesId && !Player.GetOppPlayer().IsRobot)
                    {
                        oppLastGlovesId = msg.GlovesItemId;
                        EntityGenerator.Instance.OppPlayerChanged(msg.GlovesItemId);
                    }

                    if (msg.GlovesItemId != 0 && msg.GlovesItemId != oppLastGlovesId && Player.GetOppPlayer().IsRobot)
                    {
                        oppLastGlovesId = msg.GlovesItemId;
                        EntityGenerator.Instance.OppPlayerChanged(msg.GlovesItemId);
                    }
                }
                else//是门将
                {
                    if (msg.GlovesItemId != 0)
                    {
                        SetItemId(msg.GlovesItemId, false);
                    }

                    // A human opponent's ball is applied when it is nonzero and differs from the
                    // last one.
                    if (msg.BallItemId != 0 && msg.BallItemId != oppLastBallId && !Player.GetOppPlayer().IsRobot)
                    {
                        oppLastBallId = msg.BallItemId;
                        Ball.GetBall().ChangeModel(EntityGenerator.Instance.Ball(msg.BallItemId));
                    }

                    // A robot opponent's ball is applied only when the message is marked faked;
                    // unlike the check above, a nonzero id is not required.
                    if (msg.BallItemId != oppLastBallId && Player.GetOppPlayer().IsRobot && msg.IsFaked)
                    {
                        oppLastBallId = msg.BallItemId;
                        Ball.GetBall().ChangeModel(EntityGenerator.Instance.Ball(msg.BallItemId));
                    }
                    
                }
                // Dispatched after every accepted selection, even one that changed only the
                // opponent's side.
                NotifyUseItem();
                break;
            case OPCODE_GAME.OpStartGame:
                //重置上局结束的数据
                myLastBallId = 0;
                myLastGlovesId = 0;
                oppLastBallId = 0;
                oppLastGlovesId = 0;
                break;
        }
    }

    /// <summary>
    /// Sends an internal MsgUseItem with no payload through MessageDispatcher, so listeners can
    /// read the current choices from this singleton.
    /// </summary>
    private void NotifyUseItem()
    {
        ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgUseItem);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
    }

    #endregion IGameMessageReceiver 成员
}
