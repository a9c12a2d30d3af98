/*
 * Keeps the client-side copy of the player's equipment, each item's per-rank upgrade attributes,
 * the facade pieces that draw equipment and base faces, and the chosen base face and body ids, and
 * exchanges messages about them with the server. Public request methods such as UpgradeEquip,
 * ReplaceEquip, ShopItem and ReplaceBaseFacade only send a message through Game.Instance. Local
 * state changes when the matching reply reaches ReciveMessage and is routed to a Handle method,
 * which may broadcast a ClientInnerMsg through MessageDispatcher and recompute the summed
 * attributes in finalAttr. The lookups read lists and dictionaries that are filled by the all-data
 * message, which is processed once per run because of the static inited flag.
 */
using System.Collections.Generic;
using Google.Protobuf;
using SelveNo;
using UnityEngine;

/// <summary>
/// Lazily created singleton reached through Instance; as an IGameMessageReceiver it gets server
/// replies through ReciveMessage.
/// </summary>
public class EquipManager : IGameMessageReceiver
{
    /// <summary>
    /// Id boundary between equipment and base facades: IsFacade, HandleGainFragment and
    /// GetOwnedBaseFacades treat ids above 2000 as facades, while GetCurrentPlayerFacades and
    /// GetRandomBaseFacade also accept 2000 itself.
    /// </summary>
    public const uint facadeStart = 2000;

    /// <summary>
    /// Set by the first all-data message and never cleared here. Later all-data messages are
    /// ignored, and the facade getters and GetEquipmentAsPart return null until it is set.
    /// </summary>
    public static bool inited = false;

    /// <summary>
    /// 强化，装备相关参数
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Conversion values named per category; the common, rare, epic and costume ones are set
        /// from the all-data message.
        /// </summary>
        public int common_frag2coin;
        public int rare_frag2coin;
        public int epic_frag2coin;
        public int costume_frag2coin;
        public int appearance_frag2coin;

        /// <summary>
        /// Per-position shop values read back by GetItemCount and GetItemShowRatio for positions 1
        /// to 3, the same range ShopItem accepts.
        /// </summary>
        public int item_shop_count1;
        public int item_shop_count2;
        public int item_shop_count3;

        public float item_shop_price_ratio1;
        public float item_shop_price_ratio2;
        public float item_shop_price_ratio3;
    }

    PlayerShowView _playerShowView;
    /// <summary>
    /// Backing field for Instance.
    /// </summary>
    static EquipManager instance;
    private EquipManager()
    {
        // config is static but is assigned here, so it stays null and the static shop getters
        // throw until Instance has been read once.
        config = new Config();
    }
    public static Config config { get; private set; }
    /// <summary>
    /// 玩家拥有的装备 脸型没有算在内
    /// </summary>
    public List<Equipment> equipments { get; private set; }
    /// <summary>
    /// 装备id对应的升级属性（有顺序）
    /// </summary>
    private Dictionary<uint, List<EquipUpAttr>> equipAttrDic = new Dictionary<uint, List<EquipUpAttr>>();
    /// <summary>
    /// 购买的外貌facade 部件对应的facade
    /// </summary>
    private Dictionary<uint, List<Facade>> partFacadeDic = new Dictionary<uint, List<Facade>>();
    /// <summary>
    /// 面部四个和身型 每人一套
    /// </summary>
    private UsingBaseFacade usingBaseFacade = new UsingBaseFacade();
    /// <summary>
    /// 玩家拥有的facade
    /// </summary>
    private List<uint> ownedBaseFacades = new List<uint>();

    #region Equip
    /// <summary>
    /// 升级
    /// </summary>
    /// <param name="equip_id"></param>
    public void UpgradeEquip(uint equip_id)
    {
        var coinCount = DataCenter.Instance.MyPlayerMsg.BasicData.CoinCount;
        // The fragment cost sent is the cardCost of the attribute row for the current rank, found
        // by GetAttribute; the reply is handled by HandleUpgradeEquipMsg.
        var attr = GetAttribute(equip_id);

        UpgradeEquipMsg msg = new UpgradeEquipMsg()
        {
            EquipId = equip_id,
            CostFragmentCount = attr.cardCost
        };
        Game.Instance.SendExternalMsg(msg);
    }
    void HandleUpgradeEquipMsg(IMessage msg)
    {
        var recMsg = msg as UpgradeEquipMsg;

        // Only a reply without the Failed flag changes local state; a failed upgrade is dropped
        // without notice.
        if (!recMsg.Failed)
        {
            var equip = GetEquipment(recMsg.EquipId);

            // Rank rises by one locally. At the top rank the remaining fragments are zeroed
            // instead of reduced by the cost. Example: rank 4 of maxRank 5 with 30 fragments and
            // cost 20 becomes rank 5 with 0 fragments, while rank 2 becomes rank 3 with 10.
            equip.rank++;
            if (equip.rank != equip.maxRank)
            {
                equip.fragmentCount -= recMsg.CostFragmentCount;
            }
            else
            {
                equip.fragmentCount = 0;
            }
            //通知服装
            var message = new ClientInnerMsg(OPCODE_GAME.MsgEquipUpgrade);
            // Listeners receive the upgraded equipment id under the EquipId key.
            message.Put(EquipInnerMsg.EquipId.ToString(), equip.id);

            MessageDispatcher.Instance.DispatchMessage(message);

            // The new rank selects a different attribute row, so the totals are rebuilt for the
            // equipment's home type.
            FinalAttributes(equip.type);
        }
    }
    /// <summary>
    /// 商店购买
    /// </summary>
    /// <param name="itemId"></param>
	public void ShopItem(uint itemId, int pos)
    {
        // Only positions 1, 2 and 3 are sent, matching the three shop count and price ratio slots;
        // any other value only logs an error.
        if (pos > 0 && pos < 4)
        {
            ShopItemMsg msg = new ShopItemMsg();
            msg.ItemId = itemId;
            msg.Pos = pos;
            Game.Instance.SendExternalMsg(msg);
        }
        else
        {
            Debug.LogError("Shop Item param error!");
        }
    }
    public void ReplaceEquip(uint equip_id, uint replaced_id = 0)
    {
        // With no replaced id given, the item currently worn in the same slot is looked up. The
        // call ends without sending if the source equipment or a worn item cannot be found, which
        // includes any call before initialisation, when GetEquipmentAsPart returns null.
        if (replaced_id == 0)//没有传参数
        {
            Equipment source = GetEquipment(equip_id);
            if (source == null)
            {
                return;
            }
            var replaced = GetEquipmentAsPart(source.part, source.type);
            if (replaced == null)
            {
                return;
            }
            replaced_id = replaced.id;
        }

        var msg = new ReplaceEquipMsg();
        msg.SourceEquipId = equip_id;
        msg.ReplacedEquipId = replaced_id;

        Game.Instance.SendExternalMsg(msg);
    }
    /// <summary>
    /// 替换装备
    /// </summary>
    void HandleReplaceEquipMsg(IMessage msg)
    {
        var recMsg = msg as ReplaceEquipMsg;

        if (!recMsg.Failed)
        {
            // Both ids from the reply are looked up and their worn flags are swapped locally.
            Equipment source = GetEquipment(recMsg.SourceEquipId);
            Equipment replaced = GetEquipment(recMsg.ReplacedEquipId);

            source.isEquiping = true;
            replaced.isEquiping = false;

            //衣服换，衣服上的手套可能被更换，所以刷新下衣服
            if (source.part != FacadePart.GLOVES)
            {
                //服装变化放在RoleController
                EntityGenerator.Instance.MyPlayerChanged(source.id);
            }

            // Listeners get both the newly worn id and the previously worn id.
            var message = new ClientInnerMsg(OPCODE_GAME.MsgEquipReplace);
            message.Put(EquipInnerMsg.SourceId.ToString(), source.id);
            message.Put(EquipInnerMsg.ReplacedId.ToString(), replaced.id);

            MessageDispatcher.Instance.DispatchMessage(message);


            // The attribute totals are rebuilt for the source's home type after the swap.
            FinalAttributes(source.type);
        }
    }
    #endregion
    void HandleAllEquipDataMsg(IMessage msg)
    {
        // Only the first all-data message is processed here; the model setup in ReciveMessage
        // still runs for later ones.
        if (inited)
            return;
        inited = true;
        var recMsg = msg as AllEquipDataMsg;

        var equipDatas = recMsg.EquipDatas; //所有装备
        var ownerEquips = recMsg.OwnerEquips;
        var baseFacade = recMsg.UsingBaseFacade;
        var ownerBaseFacades = recMsg.OwnerBaseFacade;
        var facades = recMsg.Facede;

        // Fragment conversion and shop settings come from the same message and overwrite the
        // static config.
        config.common_frag2coin = recMsg.CommonFrag2Coin;
        config.rare_frag2coin = recMsg.RareFrag2Coin;
        config.epic_frag2coin = recMsg.EpicFrag2Coin;
        config.costume_frag2coin = recMsg.CostumeFrag2Coin;

        config.item_shop_count1 = recMsg.ItemShopCount1;
        config.item_shop_count2 = recMsg.ItemShopCount2;
        config.item_shop_count3 = recMsg.ItemShopCount3;

        config.item_shop_price_ratio1 = recMsg.ItemShopPriceRatio1;
        config.item_shop_price_ratio2 = recMsg.ItemShopPriceRatio2;
        config.item_shop_price_ratio3 = recMsg.ItemShopPriceRatio3;

        // usingBaseFacade holds the chosen base facade id per face and body part, read by
        // GetUsingBaseFacade and IsUsingFacade.
        usingBaseFacade.copyFromProto(baseFacade);
        if (equipments == null)
        {
            equipments = new List<Equipment>();
        }
        // Every catalogue entry is created as not owned; the owner list further down marks what
        // the player has.
        equipments.Clear();
        for (int i = 0; i < equipDatas.Count; i++)
        {
            Equipment equipment = new Equipment()
            {
                id = equipDatas[i].EquipId,
                name = equipDatas[i].Name,
                type = equipDatas[i].Type,
                part = (FacadePart)equipDatas[i].Part,
                isUnlimited = equipDatas[i].IsUnlimited,
                rarity = (Rarity)equipDatas[i].Rarity,
                abilityId = equipDatas[i].AbilityId,
                description = equipDatas[i].Description,
                stadiumLv = equipDatas[i].StadiumLv,
                sortValue = equipDatas[i].SortValue,
                price = equipDatas[i].Price,
                ballWeight = equipDatas[i].BallWeight,
                itemSize = equipDatas[i].ItemSize,
                alreadyHave = false
            };
            equipments.Add(equipment);

            // Equipment without attribute rows gets no equipAttrDic entry, so the GetAttribute
            // overloads throw KeyNotFoundException for it. Dictionary.Add also throws if an
            // equipment id appears twice.
            if (equipDatas[i].EquipAttribute.Count > 0)
            {
                List<EquipUpAttr> equipattlist = new List<EquipUpAttr>();
                for (int j = 0; j < equipDatas[i].EquipAttribute.Count; j++)
                {
                    var attr = equipDatas[i].EquipAttribute[j];
                    var equipupattr = new EquipUpAttr()
                    {
                        equipId = attr.EquipId,
                        power = attr.Power,
                        reaction = attr.Reaction,
                        accuracy = attr.Accuracy,
                        cardCost = attr.CardCost,
                        coinCost = attr.CoinCost,
                        elevation = attr.Elevation,
                        endurance = attr.Endurance,
                        diving = attr.Diving,
                        leftCurl = attr.LeftCurl,
                        initialPassion = attr.InitialPassion,
                        ballHolding = attr.BallHolding,
                        sideStep = attr.SideStep,
                        speedChart = attr.SpeedChart,
                        passionIncrease = attr.PassionIncrease,
                        rank = attr.Rank,
                        rightCurl = attr.RightCurl
                    };
                    equipattlist.Add(equipupattr);
                }

                // Rows are ordered by ascending rank so that rank r maps to list index r - 1 in
                // the GetAttribute overloads. Example: rows received as ranks 3, 1, 2 end up at
                // indices 2, 0, 1.
                equipattlist.Sort((EquipUpAttr o1, EquipUpAttr o2) =>
                  {
                      if (o1.rank > o2.rank)
                          return 1;
                      else if (o1.rank < o2.rank)
                          return -1;
                      else
                          return 0;
                  });
                equipAttrDic.Add(equipment.id, equipattlist);
            }
        }

        // Ownership, rank, fragment count and worn flag come from the owner list; an id missing
        // from the catalogue is logged and skipped.
        for (int i = 0; i < ownerEquips.Count; i++)
        {
            var equip = equipments.Find(o =>
            {
                if (o.id == ownerEquips[i].EquipId)
                    return true;
                return false;
            }
            );
            if (equip == null)
            {
                Debug.LogError(" equipment error");
                continue;
            }
            equip.isEquiping = ownerEquips[i].IsEquiping;
            equip.rank = ownerEquips[i].Rank;
            equip.fragmentCount = ownerEquips[i].FragmentCount;
            equip.alreadyHave = true;
        }
        List<Facade> partlist = null;

        // Facades are grouped by facade_id in arrival order, so one equipment or base facade id
        // can have several pieces. Example: three entries with facade_id 2005 end up in a single
        // list of three.
        for (int i = 0; i < facades.Count; i++)
        {
            Facade facade = new Facade();
            facade.CopyFromProto(facades[i]);
            if (partFacadeDic.ContainsKey(facade.facade_id))
            {
                partlist = partFacadeDic[facade.facade_id];
                partlist.Add(facade);
            }
            else
            {
                partlist = new List<Facade>();
                partlist.Add(facade);
                partFacadeDic.Add(facade.facade_id, partlist);
            }
        }

        // Owned base facades are kept as ids only; their pieces are looked up in partFacadeDic
        // when needed.
        for (int i = 0; i < ownerBaseFacades.Count; i++)
        {
            ownedBaseFacades.Add(ownerBaseFacades[i].FacadeId);
        }


        // finalAttr is one shared object, so after these two calls it holds the Visit totals.
        FinalAttributes(HomeType.Home);
        FinalAttributes(HomeType.Visit);

        // Announces readiness once all lists and dictionaries are filled.
        var message = new ClientInnerMsg(OPCODE_GAME.MsgEquipManagerInited);
        MessageDispatcher.Instance.DispatchMessage(message);
    }

    void HandleGainFragment(Google.Protobuf.IMessage msg)
    {
        var recmsg = msg as GainEquipFragmentMsg;
        for (int i = 0; i < recmsg.Content.Count; i++)
        {
            uint id = recmsg.Content[i].EquipId;

            // Ids above facadeStart are base facades. An entry flagged ToCoin is skipped;
            // otherwise the id is recorded as owned and marked as new. These entries never touch
            // the equipment list.
            if (id > facadeStart)
            {
                if (recmsg.Content[i].ToCoin)//之前已购买过
                {
                    continue;
                }

                ownedBaseFacades.Add(id);
                EquipRedTip.Instance.AddNewEquipId(id);

                continue;
            }
            // For equipment, an IsEquip entry marks the item as new, owned and at rank 1. In every
            // case fragmentCount is replaced by the count from the message, not added to it.
            Equipment e = GetEquipment(id);
            if (recmsg.Content[i].IsEquip)
            {
                EquipRedTip.Instance.AddNewEquipId(id);
            }
            if (recmsg.Content[i].IsEquip)
            {
                e.rank = 1;
                e.alreadyHave = true;
            }
            e.fragmentCount = recmsg.Content[i].FragmentCount;

        }
    }
    void HandleGainItem(Google.Protobuf.IMessage msg)
    {
        var recmsg = msg as GainedEquipContentMsg;
        if (recmsg.Succeeded)
        {
            uint itemId = recmsg.EquipId;
            // An id not in the catalogue is ignored; otherwise rank is set to 1, fragments are
            // replaced by the message value and MsgItemGain is dispatched with the id.
            var equip = equipments.Find(o => o.id == itemId);
            if (equip != null)
            {
                equip.rank = 1;
                equip.fragmentCount = recmsg.FragmentCount;

                var message = new ClientInnerMsg(OPCODE_GAME.MsgItemGain);
                message.Put(EquipInnerMsg.ItemId.ToString(), itemId);

                MessageDispatcher.Instance.DispatchMessage(message);
            }

        }
    }

    /// <summary>
    /// 替换不装备的时候使用的基本皮肤
    /// </summary>
    /// <param name="facade_id"></param>
    public void ReplaceBaseFacade(uint facade_id)
    {
        // The part comes from the first facade piece stored for the id, so the id must be in
        // partFacadeDic or the indexer throws.
        var part = GetBaseFacade(facade_id).part;
        var msg = new ReplaceBaseFacadeMsg();
        msg.ReplacedId = facade_id;
        msg.Part = (uint)part;

        Game.Instance.SendExternalMsg(msg);
    }
    void HandleReplaceBaseFacadeMsg(IMessage msg)
    {
        var recMsg = msg as ReplaceBaseFacadeMsg;
        if (!recMsg.Failed)
        {
            // On success the chosen id is written into the slot for the reply's part, listeners
            // are told, and the player's appearance is refreshed.
            usingBaseFacade.setNum((FacadePart)recMsg.Part, recMsg.ReplacedId);
            var message = new ClientInnerMsg(OPCODE_GAME.MsgFacadeReplace);
            message.Put(EquipInnerMsg.FacadeId.ToString(), recMsg.ReplacedId);
            MessageDispatcher.Instance.DispatchMessage(message);
            //mypalyer脸部改变通知
            EntityGenerator.Instance.MyPlayerChanged(recMsg.ReplacedId);
        }
    }

    /// <summary>
    /// 分发接受消息
    /// </summary>
    /// <param name="message"></param>
    public void ReciveMessage(IMessage message)
    {
        // Routes each reply by opcode to its handler; MsgLoginSucess and unknown opcodes are
        // ignored.
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpEquipAllData:
                {
                    HandleAllEquipDataMsg(message);
                    // After the all-data handler, the local player model is shown, rebuilt for the
                    // home type and current gender, and given the idle animation.
                    Player.GetMyPlayer().GetModel().gameObject.SetActive(true);
                    Player.GetMyPlayer().ChangeModel(EntityGenerator.Instance.MyPlayer(HomeType.Home, DataCenter.Instance.male, true));
                    Player.GetMyPlayer().SetAnimationClip(AnimationId.IdelMale1, true);
                }
                break;
            case OPCODE_GAME.OpEquipUpgrade:
                HandleUpgradeEquipMsg(message);
                break;
            case OPCODE_GAME.OpEquipReplace:
                HandleReplaceEquipMsg(message);
                break;
            case OPCODE_GAME.OpEquipGainFragment:
                HandleGainFragment(message);
                break;
            case OPCODE_GAME.OpBaseFacadeReplace:
                HandleReplaceBaseFacadeMsg(message);
                break;
            case OPCODE_GAME.OpGainItem:
                HandleGainItem(message);
                break;

            case OPCODE_GAME.OpEquipCostedItem:
                HandleCostedItem(message);
                break;
            case OPCODE_GAME.MsgLoginSucess:
                break;
            default:
                break;
        }
    }

    void HandleCostedItem(IMessage msg)
    {
        var recMsg = msg as CostedItemMsg;

        // Fragments are replaced with the count from the reply; unknown equipment is ignored.
        Equipment equip = GetEquipment(recMsg.EquipId);
        if (equip == null)
        {
            return;
        }
        equip.fragmentCount = recMsg.Count;
        // When a worn item's fragments reach zero and it is not the default item, the default
        // equipment named in the reply is worn in its place, if that equipment exists. Example:
        // worn id 12 dropping to 0 with default id 10 moves the worn flag from 12 to 10; if the
        // default is 12 itself, nothing changes.
        if (equip.isEquiping && equip.fragmentCount == 0 && recMsg.DefaultItemId != equip.id)
        {
            //对应道具的碎片没了
            //是穿着的装备，且没有被替换过
            //则需要将默认装备设置为保存状态
            Equipment defEquip = GetEquipment(recMsg.DefaultItemId);
            if (defEquip != null)
            {
                defEquip.isEquiping = true;
                equip.isEquiping = false;
            }
        }
    }

    /// <summary>
    /// 通过装备id获取装备
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Equipment GetEquipment(uint id)
    {
        // Linear search that returns the first match or null. equipments is null until the
        // all-data message, so calling earlier throws.
        return equipments.Find(o =>
        {
            if (o.id == id)
                return true;
            return false;
        }
        );
    }
    /// <summary>
    /// 通过类型(player/人妖)获取装备
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<Equipment> GetEquipmentsAsType(HomeType type)
    {
        // Only worn equipment of the given home type is returned.
        var result = equipments.FindAll(o =>
        {
            if (o.type == type && o.isEquiping)
                return true;
            return false;
        }
        );
        return result;
    }
    /// <summary>
    /// 通过部位获取装备
    /// </summary>
    /// <param name="part"></param>
    /// <returns></returns>
    public List<Equipment> GetEquipsByPart(FacadePart part)
    {
        // Includes every item of the part, worn or not and of any type.
        var result = equipments.FindAll(e => e.part == part);
        return result;
    }

    public Equipment GetEquipmentAsPart(FacadePart part, HomeType type)
    {
        if (!inited)
            return null;
        //out type特别对待 衣服 手套 标枪 没有away装
        if (part == FacadePart.BALL || part == FacadePart.CUSTOME || part == FacadePart.GLOVES)
        {
            // Ball, costume and gloves are looked up without the type filter, so one worn item of
            // these parts serves both home types; other parts must also match the type.
            return equipments.Find(o => (o.isEquiping && o.part == part));
        }

        return equipments.Find(o => (o.isEquiping && o.part == part && o.type == type));
    }

    /// <summary>
    /// 获取脸部和身形的facade
    /// </summary>
    /// <returns></returns>
    public List<Facade> GetCurrentPlayerFacades(SelveNo.HomeType type)
    {
        // Returns null before initialisation; otherwise builds the facade pieces for the local
        // player of the given type.
        if (!inited)
            return null;
        List<Facade> partFacades = new List<Facade>();

        if (equipments == null)
        {
            return null;
        }
        // The loop looks for the worn gloves and the worn costume and stops once both are found,
        // whichever comes first in the list.
        uint gloves = 0;//记录穿着的手套 有手套 则穿上手套
        bool needBaseFace = false;
        for (int i = 0; i < equipments.Count; i++)
        {
            if (equipments[i].part == FacadePart.GLOVES && equipments[i].isEquiping)
            {
                gloves = equipments[i].id;
                // A non-empty list at this point means the costume was already added, so the
                // search can stop.
                if (partFacades.Count >= 1)
                {//尾部
                    break;
                }
            }
            if (equipments[i].part == FacadePart.CUSTOME && equipments[i].isEquiping)
            {
                needBaseFace = true;
                // The costume's pieces come from partFacadeDic by equipment id; the indexer throws
                // if the costume has no facades.
                partFacades.AddRange(partFacadeDic[equipments[i].id]);
                if (gloves != 0)
                {
                    break;
                }
            }
        }
        // Gloves pieces are appended after the costume's.
        if (gloves != 0)
        {
            partFacades.AddRange(GetFacade(gloves));
        }

        // With a costume worn, its pieces plus the gloves are the full result, and no other
        // equipment or base facade is added.
        if (partFacades.Count > 0 && needBaseFace)//有衣服的情况
        {
            return partFacades;
        }

        //有身形就不要显示基础身形了
        equipments.FindAll(o =>
        {
            // FindAll is used only for its side effect. Every worn item of the type other than
            // costume and ball appends its facade pieces, and the returned list is discarded.
            if (o.type == type && o.isEquiping && o.part != FacadePart.CUSTOME && o.part != FacadePart.BALL)
            {
                partFacades.AddRange(partFacadeDic[o.id]);
                return true;
            }
            return false;
        }
                );

        // Each FacadePart whose integer value lies from BEARD to HAIR_DECORATE then adds the first
        // piece of its chosen base facade. This happens only if that id is at least facadeStart
        // and has pieces; lower ids are skipped.
        for (int i = (int)FacadePart.BEARD; i <= (int)FacadePart.HAIR_DECORATE; i++)
        {
            var id = GetUsingBaseFacade((FacadePart)i);

            if (id < facadeStart)
                continue;

            if (id >= facadeStart)
            {
                List<Facade> list = null;
                partFacadeDic.TryGetValue(id, out list);
                if (list != null && list.Count > 0)
                    partFacades.Add(list[0]);

            }
        }

        return partFacades;
    }

    /// <summary>
    /// 获取脸部和身形的facade
    /// </summary>
    /// <returns></returns>
    public List<Facade> GetPlayerFacades(List<EquipingData> isEquipingDatas, UsingBaseFacade baseFacade)
    {
        // Builds facades from the passed worn list and base facade choice rather than from local
        // worn flags and usingBaseFacade.
        List<Facade> facades = new List<Facade>();
        if (isEquipingDatas != null)
        {
            for (int i = 0; i < isEquipingDatas.Count; i++)
            {
                uint id = isEquipingDatas[i].id;
                Equipment equip = GetEquipment(id);
                // Ids unknown to the catalogue are skipped.
                if (equip != null)
                {
                    facades.AddRange(GetFacade(id));
                }
            }
        }
        // Unlike GetCurrentPlayerFacades, each of the seven base slots adds its whole list of
        // pieces, not only the first. Slots whose id is absent from partFacadeDic add nothing.
        if (baseFacade != null)
        {
            List<Facade> tmpList = null;
            partFacadeDic.TryGetValue(baseFacade.beard_num, out tmpList);
            if (tmpList != null && tmpList.Count > 0)
                facades.AddRange(tmpList);

            partFacadeDic.TryGetValue(baseFacade.eyes_num, out tmpList);
            if (tmpList != null && tmpList.Count > 0)
                facades.AddRange(tmpList);

            partFacadeDic.TryGetValue(baseFacade.eyesDecorate_num, out tmpList);
            if (tmpList != null && tmpList.Count > 0)
                facades.AddRange(tmpList);


            partFacadeDic.TryGetValue(baseFacade.skinColor_num, out tmpList);
            if (tmpList != null && tmpList.Count > 0)
                facades.AddRange(tmpList);


            partFacadeDic.TryGetValue(baseFacade.face_tattoo_num, out tmpList);
            if (tmpList != null && tmpList.Count > 0)
                facades.AddRange(tmpList);


            partFacadeDic.TryGetValue(baseFacade.hair_num, out tmpList);
            if (tmpList != null && tmpList.Count > 0)
                facades.AddRange(tmpList);


            partFacadeDic.TryGetValue(baseFacade.mouth_num, out tmpList);
            if (tmpList != null && tmpList.Count > 0)
                facades.AddRange(tmpList);

        }
        return facades;
    }
    /// <summary>
    /// 获取脸部和身形的facade
    /// </summary>
    /// <returns></returns>
    public List<Facade> GetPlayerFacades(List<EquipingData> isEquipingDatas, SelveNo.HomeType type)
    {
        // Variant without base facades: only listed equipment of the given home type contributes.
        List<Facade> facades = new List<Facade>();
        if (isEquipingDatas != null)
        {
            for (int i = 0; i < isEquipingDatas.Count; i++)
            {
                uint id = isEquipingDatas[i].id;
                Equipment equip = GetEquipment(id);
                if (equip != null && equip.type == type)
                {
                    facades.AddRange(GetFacade(id));
                }
            }
        }
        return facades;
    }
    /// <summary>
    /// 获取正在装备的标枪的facade
    /// </summary>
    /// <returns></returns>
    public List<Facade> GetCurrentBallFacades()
    {
        List<Facade> ballFacade = new List<Facade>();
        // Returns null only before the all-data message. With no worn ball the list is empty, and
        // only the first worn ball found is used.
        if (equipments == null)
        {
            return null;
        }
        for (int i = 0; i < equipments.Count; i++)
        {
            if (equipments[i].part == FacadePart.BALL && equipments[i].isEquiping)
            {
                ballFacade.AddRange(partFacadeDic[equipments[i].id]);
                break;
            }
        }
        return ballFacade;
    }

    public List<Facade> GetPartFacades(uint equip_id)
    {
        // Returns the cached list itself, so changes made by the caller alter partFacadeDic; an
        // unknown id throws.
        return partFacadeDic[equip_id];
    }

    public EquipUpAttr GetAttribute(uint equip_id)
    {
        var equip = GetEquipment(equip_id);
        if (equip == null)
        {
            return null;
        }
        // Rank 0 and rank 1 both read the first row, and rank r above that reads index r - 1.
        // Example: rank 3 reads the third row, index 2. An unknown id gives null.
        int index = equip.rank;

        if (index == 0)
        {
            return equipAttrDic[equip_id][index];
        }
        index -= 1;
        return equipAttrDic[equip_id][index];
    }
    public EquipUpAttr GetMaxLvAttribute(uint equip_id)
    {
        // Reads the row at maxRank - 1, the highest one after the rank sort.
        int index = GetEquipment(equip_id).maxRank;
        return equipAttrDic[equip_id][index - 1];
    }
    public EquipUpAttr GetAttribute(uint equip_id, int rank)
    {
        // The requested rank is clamped to 0..maxRank and then mapped like the one-argument
        // overload. Example: with maxRank 5, rank 7 reads index 4, rank 0 or -2 reads index 0, and
        // rank 3 reads index 2.
        int index = GetEquipment(equip_id).maxRank;
        if (rank > index)
            rank = index;
        else if (rank <= 0)
            rank = 0;

        if (rank >= 1)
        {
            rank--;
        }
        return equipAttrDic[equip_id][rank];
    }

    public void FinalAttributes(HomeType type)
    {
        // Recomputes the shared finalAttr from zero, so each call replaces the totals of the
        // previous call, whatever its type.
        finalAttr.SetZero();
        var equips = GetEquipmentsAsType(type);
        for (int i = 0; i < equips.Count; i++)
        {
            // Ball and gloves rows are not added to the totals; every other worn item of the type
            // adds its current-rank row.
            if (equips[i].part == FacadePart.BALL || equips[i].part == FacadePart.GLOVES || equips[i].part == FacadePart.GLOVES)
            {
                continue;
                //GLOVES没有计入
            }
            finalAttr.Add(GetAttribute(equips[i].id));
        }
    }

    public List<Facade> GetFacade(uint id)
    {
        // Returns null before initialisation or for an id without facades; otherwise returns the
        // cached list itself.
        if (!inited)
            return null;
        if (partFacadeDic.ContainsKey(id))
        {
            return partFacadeDic[id];
        }
        return null;
    }
    /// <summary>
    /// 玩家已经拥有的part捏脸数据
    /// </summary>
    /// <param name="part"></param>
    /// <returns></returns>
    public List<Facade> GetOwnedBaseFacades(FacadePart part)
    {
        List<Facade> result = new List<Facade>();

        // Gender value derived from DataCenter.Instance.male, used in the filter below.
        var playerGender = DataCenter.Instance.male ? SelveNo.Facade.Types.Gender.Male : SelveNo.Facade.Types.Gender.Female;

        foreach (var kv in partFacadeDic)
        {
            // First source: default facades with an id above facadeStart whose first piece has the
            // requested part, has isDefault set, and has a gender different from playerGender.
            if (kv.Key > facadeStart)
            {
                var list = kv.Value;
                if (list == null)
                    continue;
                if (list.Count <= 0)
                    continue;
                if (list[0].part != part)
                    continue;
                //是当前数据库里存的默认开启皮肤
                if (!list[0].isDefault)
                    continue;
                if (list[0].gender == playerGender)
                    continue;

                result.AddRange(list);
            }
        }
        // Second source: owned base facade ids whose first piece has the requested part; ids
        // missing from partFacadeDic are skipped.
        for (int i = 0; i < ownedBaseFacades.Count; i++)
        {
            List<Facade> list = null;
            partFacadeDic.TryGetValue(ownedBaseFacades[i], out list);
            if (list != null && list.Count > 0 && list[0].part == part)
            {
                result.AddRange(list);
            }
        }
        return result;
    }
    public Facade GetBaseFacade(uint facade_id)
    {
        // First piece of the id's list; throws for an unknown id or an empty list.
        return partFacadeDic[facade_id][0];
    }
    /// <summary>
    /// 获取当前正在装备的基础装备
    /// </summary>
    /// <param name="part"></param>
    /// <returns></returns>
    public uint GetUsingBaseFacade(FacadePart part)
    {
        return usingBaseFacade.getNum(part);
    }
    public bool IsUsingFacade(uint facade_id)
    {
        var facade = GetBaseFacade(facade_id);
        // True when the slot for this facade's part currently holds this id.
        return (usingBaseFacade.getNum(facade.part) == facade_id) ? true : false;

    }
    /// <summary>
    /// 玩家装备的时候的属性
    /// </summary>
    public EquipUpAttr finalAttr
    {
        get
        {
            // The same object is reset by every FinalAttributes call, so anyone holding the
            // reference sees later recalculations.
            return _finalAttr;
        }
    }
    EquipUpAttr _finalAttr = new EquipUpAttr();
    public static EquipManager Instance
    {
        get
        {
            // Created on first access.
            if (instance == null)
                instance = new EquipManager();
            return instance;
        }
    }

    public void Init()
    {
    }

    public static int GetItemCount(int pos)
    {
        // Positions 1 to 3 map to the shop counts; any other value gives -1.
        if (pos == 1) return config.item_shop_count1;
        else if (pos == 2) return config.item_shop_count2;
        else if (pos == 3) return config.item_shop_count3;
        return -1;
    }
    public static float GetItemShowRatio(int i)
    {
        // Positions 1 to 3 map to the price ratios; any other value gives 1.
        if (i == 1)
            return config.item_shop_price_ratio1;
        else if (i == 2)
            return config.item_shop_price_ratio2;
        else if (i == 3)
            return config.item_shop_price_ratio3;
        return 1;
    }

    public static bool IsFacade(uint equipId)
    {
        // Strictly above 2000, so 2000 itself counts as equipment here.
        return equipId > facadeStart;
    }
    /// <summary>
    /// 通过装备等级获取对应技能等级
    /// </summary>
    /// <param name="equipId"></param>
    /// <returns></returns>
    public int GetSkillLv(uint equipId)
    {
        var equip = GetEquipment(equipId);
        // Rank 1 always gives skill level 1.
        if (equip.rank == 1) return 1;
        var skill = SkillManager.Instance.GetSkillById(equip.abilityId);
        int lvMax = skill.MaxLevel;
        int temp;
        // Skill level i needs equipment rank ceil((i - 1) * maxRank / (lvMax - 1)), and the loop
        // returns the highest level whose threshold the rank reaches. Example: maxRank 10 and
        // lvMax 5 give thresholds 3, 5, 8 and 10 for levels 2 to 5, so rank 4 gives level 2, rank
        // 5 gives 3, and rank 2 gives 1.
        for (int i = 2; i <= lvMax; i++)
        {
            temp = Mathf.CeilToInt((i - 1) * equip.maxRank / (float)(lvMax - 1));
            if (temp == equip.rank) return i;
            if (temp > equip.rank) return i - 1;
        }
        return lvMax;
    }

    /// <summary>
    /// 通过技能等级来获取对应装备等级
    /// </summary>
    /// <param name="equipId"></param>
    /// <param name="skillLv"></param>
    /// <returns></returns>
    public int GetEquipLvOfSkillLv(uint equipId, int skillLv)
    {
        var equip = GetEquipment(equipId);
        var abilityId = equip.abilityId;
        var skill = SkillManager.Instance.GetSkillById(abilityId);
        int lvMax = skill.MaxLevel;
        // Same threshold as GetSkillLv, giving the lowest rank for the skill level. Example:
        // maxRank 10, lvMax 5 and skill level 3 give ceil(20 / 4) = 5.
        return Mathf.CeilToInt((skillLv - 1) * equip.maxRank / (float)(lvMax - 1));
    }

    /// <summary>
    /// 创建时，随机生成一个捏脸属性
    /// </summary>
    /// <param name="male"></param>
    /// <returns></returns>
    public UsingBaseFacade GetRandomBaseFacade(bool male)
    {

        // Candidate ids are at least facadeStart, are marked isDefault, and pass the same gender
        // test as GetOwnedBaseFacades.
        var playerGender = male ? SelveNo.Facade.Types.Gender.Male : SelveNo.Facade.Types.Gender.Female;
        UsingBaseFacade res = new UsingBaseFacade();

        List<uint> skinColors = new List<uint>();
        List<uint> hairs = new List<uint>();
        List<uint> eyes = new List<uint>();
        List<uint> mouths = new List<uint>();
        List<uint> faceTattoos = new List<uint>();

        List<uint> beards = new List<uint>();
        List<uint> eyesdecorates = new List<uint>();

        foreach (var pair in partFacadeDic)
        {
            if (pair.Key < facadeStart)
                continue;
            if (pair.Value[0].gender != playerGender && pair.Value[0].isDefault)
                switch (pair.Value[0].part)
                {
                    case FacadePart.SKIN_COLOR:
                        skinColors.Add(pair.Key);
                        break;
                    // HAIR_DECORATE ids go into the hairs list, which sets hair_num.
                    case FacadePart.HAIR_DECORATE:
                        hairs.Add(pair.Key);
                        break;
                    case FacadePart.EYES:
                        eyes.Add(pair.Key);
                        break;
                    case FacadePart.MOUTH:
                        mouths.Add(pair.Key);
                        break;
                    case FacadePart.FACE_TATTOO:
                        faceTattoos.Add(pair.Key);
                        break;
                    case FacadePart.BEARD:
                        beards.Add(pair.Key);
                        break;
                    case FacadePart.EYES_DECORATE:
                        eyesdecorates.Add(pair.Key);
                        break;
                    default:
                        break;
                }
        }
        // Unity's integer Random.Range excludes its upper bound, giving an index from 0 to Count -
        // 1. Each of the seven lists needs at least one candidate, since an empty one yields index
        // 0 and the indexer throws.
        int index = Random.Range(0, skinColors.Count);
        res.skinColor_num = skinColors[index];
        index = Random.Range(0, hairs.Count);
        res.hair_num = hairs[index];
        index = Random.Range(0, eyes.Count);
        res.eyes_num = eyes[index];
        index = Random.Range(0, mouths.Count);
        res.mouth_num = mouths[index];
        index = Random.Range(0, faceTattoos.Count);
        res.face_tattoo_num = faceTattoos[index];
        index = Random.Range(0, beards.Count);
        res.beard_num = beards[index];
        index = Random.Range(0, eyesdecorates.Count);
        res.eyesDecorate_num = eyesdecorates[index];
        return res;
    }


    /// <summary>
    /// 装备是否可升级
    /// </summary>
    /// <returns></returns>
    public bool HaveCanUpgradeEquip(SelveNo.HomeType type)
    {
        // True if any equipment of the type reports canUpgrade; the loop itself does not check
        // alreadyHave.
        for (int i = 0; i < equipments.Count; i++)
        {
            if (equipments[i].type != type) continue;
            if (equipments[i].canUpgrade)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 装备是否可升级
    /// </summary>
    /// <returns></returns>
    public bool HaveCanUpgradeEquip(SelveNo.HomeType type, FacadePart part)
    {
        for (int i = 0; i < equipments.Count; i++)
        {
            // Same test, narrowed to one part.
            if (equipments[i].type != type || equipments[i].part != part) continue;
            if (equipments[i].canUpgrade)
            {
                return true;
            }
        }
        return false;
    }
}
