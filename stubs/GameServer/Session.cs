// Stand-in for the game server's handling of one client: it answers each request with the reply the client's
// handler reads, computed from the request and the player's state, and pushes what the client waits for after login.
using System;
using System.Collections.Generic;
using System.Linq;
using echoserver.Tool;
using Google.Protobuf;
using SelveNo;

namespace GameServer
{
    public class Session
    {
        const uint SkillMaxLevel = 5;
        const int ItemShopCount1 = 5, ItemShopCount2 = 10, ItemShopCount3 = 20;

        readonly Link link;
        Account me;
        bool pushed, equipSent;

        // The stadium paid for by HandleStadiumsMsg, then the match it is played in.
        StadiumItem stadium;
        uint fee;
        Match match;
        System.Threading.Timer startTimer;
        uint selectedBall, selectedGloves;
        // The league place before the last match, until the client asks for the group after it.
        int placeBeforeMatch;

        public Session(Link link)
        {
            this.link = link;
        }

        void Send(IMessage msg)
        {
            if (msg != null)
            {
                link.Send(msg);
            }
        }

        void PushMoney()
        {
            Send(me.Push(Account.MoneyMask));
        }

        public void Close()
        {
            if (startTimer != null)
            {
                startTimer.Dispose();
            }
            match = null;
        }

        public void Handle(IMessage msg)
        {
            if (!(msg is HeartBeat || msg is HeartBeatBack))
            {
                Console.WriteLine("[server] " + (OPCODE_GAME)MessageMetaInfoPool.Instance.GetMessageCode(msg.GetType()) + " " + msg);
            }
            switch (msg)
            {
                case HeartBeat _:
                    Send(new HeartBeatBack());
                    return;
                case LoginMsg m:
                    Login(m);
                    return;
                case RequestDefaultUserName _:
                    Send(new RequestDefaultUserName { UserName = (10001 + Account.All.Count()).ToString() });
                    return;
                case LoadProfileMsg _:
                    LoadProfile();
                    return;
            }
            if (me == null)
            {
                return;
            }
            switch (msg)
            {
                case RequestPlayerDataMsg m: RequestPlayerData(m); break;
                case LoadSkillMsg _: Send(new LoadSkillMsg { UserId = me.Id }); break;
                case LearnSkillMsg m: LearnSkill(m); break;
                case LeaderBoardMsg _: LeaderBoard(); break;
                case LeagueGroupMsg _: LeagueGroup(); break;
                case LeagueSettledMsg _: SettleLeague(); break;
                case CoinCountChangedMsg m: ChangeCoins(m); break;
                case DiamondCountChangedMsg m: ChangeDiamonds(m); break;
                case FansCountChangedMsg m: ChangeFans(m); break;

                case LoadStadiumsMsg _: LoadStadiums(); break;
                case HandleStadiumsMsg m: PayStadium(m); break;
                case ChallengeMsg _: Challenge(); break;
                case CancelChallengeMsg _: CancelChallenge(); break;
                case PlayerIntroFinishedMsg _: if (match != null && match.Started) Send(match.Begin()); break;
                case ShootingResultMsg m: RoundResult(true, m.IsGoal); break;
                case KeepingResultMsg m: RoundResult(false, m.IsGoal); break;
                case ReadyForNextTurnMsg _: NextTurn(); break;
                case SelectedItemMsg m: SelectItem(m); break;
                case ShopItemMsg m: ShopItem(m); break;

                case UpgradeEquipMsg m: UpgradeEquip(m); break;
                case ReplaceEquipMsg m: ReplaceEquip(m); break;
                case ReplaceBaseFacadeMsg m: ReplaceBaseFacade(m); break;

                case ChestRecordMsg _: Send(ChestRecord()); break;
                case UnlockChestMsg m: UnlockChest(m); break;
                case UnlockedChestMsg m: UnlockedChest(m); break;
                case RightAwayUnlockMsg m: RightAwayUnlock(m); break;
                case OpenChestMsg m: OpenChest(m); break;
                case GainChestMsg m: GainChest(m); break;
                case ResetMsg m: ResetFreeChests(m); break;

                case ReadEmailMsg m: ReadEmail(m); break;
                case GetedAttachmentMsg m: TakeAttachments(m); break;
                case DeleteEmailMsg m: DeleteEmails(m); break;

                case DailyStore _: RefreshDaily(); break;
                case BuyEquip m: BuyDaily(m); break;
                case ASShopGiftBagMsg m: BuyGiftBag(m); break;
                case ChSShopChestMsg m: BuyChest(m); break;
                case ISShopItemMsg m: BuyItem(m); break;
                case CoSShopCoinPackMsg m: BuyCoins(m); break;
                case DiSShopDiamondPackMsg m: Send(new DiSShopDiamondPackMsg { DiamondPackId = m.DiamondPackId, Count = m.Count, Succeeded = false }); break;
                // The rest goes to the opponent, and a robot opponent plays inside the client: an emoji, a skill,
                // passion and the shot and save commands need no answer here.
            }
        }

        #region Login and profile

        // A login without a nickname is a returning guest: known device tokens log in, unknown ones are told to
        // register. A login with a nickname registers the device, or renames its player. The client keeps no token
        // of its own until registered (Tool.GetDeviceID is empty), so registering gives it a new one, which it
        // stores from the reply as its registration flag.
        void Login(LoginMsg m)
        {
            var a = Account.Find(m.DeviceToken);
            bool isNew = false;
            if (string.IsNullOrEmpty(m.Nickname))
            {
                if (a == null)
                {
                    Send(new LoginMsg { Type = m.Type, State = E_LOGIN_STATES.LsLoginFailed, DeviceToken = m.DeviceToken, Error = E_LOGIN_ERROR.LeOk });
                    return;
                }
            }
            else if (a == null)
            {
                string token = string.IsNullOrEmpty(m.DeviceToken) ? Guid.NewGuid().ToString("N") : m.DeviceToken;
                a = Account.Register(token, m.Nickname, m.Gender, m.HeadIcon);
                isNew = true;
            }
            else
            {
                a.Nickname = m.Nickname;
                a.Gender = m.Gender;
                a.HeadIcon = m.HeadIcon;
            }
            me = a;
            LoggedIn(new LoginMsg
            {
                Type = m.Type,
                State = E_LOGIN_STATES.LsLoginOk,
                Id = a.Id,
                Name = a.Nickname,
                Nickname = a.Nickname,
                Gender = a.Gender,
                HeadIcon = a.HeadIcon,
                Error = E_LOGIN_ERROR.LeOk,
                DeviceToken = a.DeviceToken,
                IsNewUser = isNew
            });
        }

        void LoggedIn(LoginMsg login)
        {
            Send(login);
            if (pushed)
            {
                return;
            }
            // The first login of a session is followed by the chests, mail, shop and league, which need no
            // profile; ChestManager then knows of the guide chest before the main view starts its guide.
            pushed = true;
            Send(new ChestAndConfigMsg { Chest = { Catalog.Chests }, Config = Catalog.ChestConfig });
            Send(ChestRecord());
            Send(new AllEmailDataMsg { Emails = { me.Mails.Select(e => e.Clone()) } });
            Send(Shop.InitStore(me));
            Send(League.Configs());
        }

        // State 1 tells the client that there is no player yet. The first profile of a session is followed by the
        // equipment, which EquipManager dresses the player's model with, by the profile's gender.
        void LoadProfile()
        {
            if (me == null)
            {
                Send(new LoadProfileMsg { State = 1 });
                return;
            }
            Send(new LoadProfileMsg { State = 0, BasicData = me.Data(), DataMask = Account.ProfileMask });
            if (equipSent)
            {
                return;
            }
            equipSent = true;
            Send(AllEquipData());
            // The highest stadium (DataCenter.MaxStaNum) decides which equipment cards show unlocked.
            LoadStadiums();
        }

        AllEquipDataMsg AllEquipData()
        {
            return new AllEquipDataMsg
            {
                Facede = { Catalog.Facades },
                EquipDatas = { Catalog.Equips },
                OwnerEquips = { me.Equips.Values.Select(e => e.Clone()) },
                OwnerBaseFacade = { me.OwnedFacades.Select(id => new OwnerBaseFacade { FacadeId = id }) },
                UsingBaseFacade = me.Face.Clone(),
                CommonFrag2Coin = 5,
                RareFrag2Coin = 10,
                EpicFrag2Coin = 20,
                CostumeFrag2Coin = 10,
                AppearanceFrag2Coin = 50,
                ItemShopCount1 = ItemShopCount1,
                ItemShopCount2 = ItemShopCount2,
                ItemShopCount3 = ItemShopCount3,
                ItemShopPriceRatio1 = 1,
                ItemShopPriceRatio2 = 1,
                ItemShopPriceRatio3 = 1
            };
        }

        void RequestPlayerData(RequestPlayerDataMsg m)
        {
            foreach (uint id in m.Ids)
            {
                if (id == me.Id)
                {
                    Send(me.Push(m.RequestMask));
                }
                else if (match != null && id == match.Robot.Id)
                {
                    Send(new PushPlayerDataMsg { Data = match.Robot, PushMask = m.RequestMask });
                }
            }
        }

        // Debug keys and the video reward: the client asks, the server applies it (never below zero).
        void ChangeCoins(CoinCountChangedMsg m)
        {
            me.Coins = m.ChangeType == SelveNo.ChangeType.Increase ? me.Coins + m.ChangeValue : me.Coins - Math.Min(me.Coins, m.ChangeValue);
            PushMoney();
        }

        void ChangeDiamonds(DiamondCountChangedMsg m)
        {
            me.Diamonds = m.ChangeDiamondType == ChangeDiamondType.IncreasDiamond ? me.Diamonds + m.ChangeDiamondValue : me.Diamonds - Math.Min(me.Diamonds, m.ChangeDiamondValue);
            PushMoney();
        }

        void ChangeFans(FansCountChangedMsg m)
        {
            me.Fans = m.ChangeFansType == ChangeFansType.IncreasFans ? me.Fans + m.ChangeFansValue : me.Fans - Math.Min(me.Fans, m.ChangeFansValue);
            PushMoney();
        }

        // A skill goes up one level at a time to level 5, each level needing 500 more fans than the last. The
        // client's skill screen starts from level 0 each time it opens, so asking for a level already learned
        // succeeds and answers with the level held.
        void LearnSkill(LearnSkillMsg m)
        {
            uint level;
            me.Skills.TryGetValue(m.SkillId, out level);
            var reply = new LearnSkillMsg { SkillId = m.SkillId, SkillLevel = m.SkillLevel, State = RESPONSE_STATES.ResponseFailed };
            if (m.SkillLevel < 1 || m.SkillLevel > SkillMaxLevel || m.SkillLevel > level + 1)
            {
                reply.Error = E_LEARN_SKILL_ERROR.LseLevelIsWrong;
            }
            else if (me.Fans < 500 * (m.SkillLevel - 1))
            {
                reply.Error = E_LEARN_SKILL_ERROR.LseNotEnoughFans;
            }
            else
            {
                level = Math.Max(level, m.SkillLevel);
                me.Skills[m.SkillId] = level;
                reply.SkillLevel = level;
                reply.State = RESPONSE_STATES.ResponseSuccess;
            }
            Send(reply);
        }

        // Every player of this process and a few robots, by fans.
        void LeaderBoard()
        {
            LeaderBoardCell mine = null;
            var cells = Account.All.Select(a =>
            {
                var cell = new LeaderBoardCell { HeadIcon = a.HeadIcon, Name = a.Nickname, Nation = "GB", Fans = a.Fans };
                if (a == me) mine = cell;
                return cell;
            }).ToList();
            for (int i = 0; i < Catalog.RobotNames.Length; i++)
            {
                cells.Add(new LeaderBoardCell
                {
                    HeadIcon = (i % 2 == 0 ? "Icon_AvatarFemale" : "Icon_AvatarMale") + (1 + i % 3),
                    Name = Catalog.RobotNames[i],
                    Nation = Catalog.Nations[i % Catalog.Nations.Length],
                    Fans = (uint)(250 * (Catalog.RobotNames.Length - i))
                });
            }
            cells = cells.OrderByDescending(c => c.Fans).ToList();
            var reply = new LeaderBoardMsg();
            for (int i = 0; i < cells.Count; i++)
            {
                cells[i].Rank = (uint)(i + 1);
                reply.LeaderNode.Add(cells[i]);
                if (cells[i] == mine)
                {
                    reply.SelfNode = cells[i].Clone();
                }
            }
            Send(reply);
        }

        // The client asks for the group after each match: a place that the match changed comes as the changed group.
        void LeagueGroup()
        {
            var group = League.Group(me);
            if (placeBeforeMatch != 0 && placeBeforeMatch != group.CurrentPlace)
            {
                Send(new LeagueGroupChangedMsg { Group = group });
            }
            else
            {
                Send(group);
            }
            placeBeforeMatch = 0;
        }

        void SettleLeague()
        {
            int mails = me.Mails.Count;
            Send(League.Settle(me));
            if (me.Mails.Count > mails)
            {
                Send(new NewEmailMsg { Email = me.Mails.Last().Clone() });
            }
        }

        #endregion

        #region Stadiums and the match

        void LoadStadiums()
        {
            uint max = Catalog.MaxStadium(me.Fans);
            var top = Catalog.Stadium(max);
            Send(new LoadStadiumsMsg
            {
                UserId = me.Id,
                MaxStaNum = max,
                PreStaNum = me.PreStadium,
                CurrentStaFansGained = Math.Min(me.Fans - top.FansRequirement, top.MaxFansAvaliable),
                AllStadiumData = new AllStadiums { Stadiums = { Catalog.Stadiums } }
            });
            me.PreStadium = max;
        }

        // The entry fee is paid when the player enters a stadium the fans allow; the match finds it there.
        void PayStadium(HandleStadiumsMsg m)
        {
            if (m.StadiumId < 1 || m.StadiumId > Catalog.MaxStadium(me.Fans))
            {
                return;
            }
            var s = Catalog.Stadium(m.StadiumId);
            if (me.PayCoins(s.EntryFees))
            {
                stadium = s;
                fee = s.EntryFees;
                PushMoney();
            }
        }

        // Pairs the player with a robot from the stadium's robot levels, pushes its profile and the player's
        // attributes, and starts the game two seconds later, as SinglePlayerSever does for the tutorial.
        void Challenge()
        {
            if (match != null && match.Started)
            {
                return;
            }
            var m = new Match(stadium ?? Catalog.Stadium(1), fee, me.Fans);
            match = m;
            stadium = null;
            fee = 0;
            Send(new PushPlayerDataMsg { Data = m.Robot, PushMask = Match.RobotMask });
            Send(new PushPlayerDataMsg { Data = new PlayerData { Id = me.Id, Attributes = me.Attributes() }, PushMask = Account.Mask(PLAYER_DATA.PpAttributes) });
            if (startTimer != null)
            {
                startTimer.Dispose();
            }
            startTimer = new System.Threading.Timer(_ =>
            {
                lock (Server.Sync)
                {
                    if (match != m || m.Started)
                    {
                        return;
                    }
                    m.Started = true;
                    selectedBall = selectedGloves = 0;
                    Send(new StartGameMsg
                    {
                        Room = 1,
                        Award = m.Stadium.Awards,
                        Addfans = true,
                        MatchType = "robot",
                        HomeType = Shop.Dice.Next(2) == 0 ? HomeType.Home : HomeType.Visit
                    });
                }
            }, null, 2000, System.Threading.Timeout.Infinite);
        }

        // Before the game starts the player may back out, and gets the entry fee back.
        void CancelChallenge()
        {
            if (match == null || match.Started)
            {
                return;
            }
            me.Coins += match.EntryFee;
            match = null;
            Send(new ChallengeCanceledMsg { Reason = "canceled", IsOppOffline = false });
            PushMoney();
        }

        void RoundResult(bool playerShot, bool isGoal)
        {
            if (match == null)
            {
                return;
            }
            var finished = match.Score(playerShot, isGoal);
            if (finished == null)
            {
                return;
            }
            Send(finished);
            UseItem(playerShot ? selectedBall : selectedGloves);
        }

        void NextTurn()
        {
            if (match == null || !match.Started)
            {
                return;
            }
            if (match.Over)
            {
                Finish();
            }
            else
            {
                Send(match.NextTurn());
            }
        }

        // Fans move by the stadium's rules; the winner takes both entry fees and a chest goes to a free slot, and
        // the goals won by count towards the league chest.
        void Finish()
        {
            var m = match;
            match = null;
            placeBeforeMatch = League.Place(me);
            bool won = m.PlayerWon;
            int myFans = (int)me.Fans, robotFans = (int)m.Robot.Fans;
            me.Fans = (uint)Math.Max(0, myFans + m.FansChange(won, myFans, robotFans));
            uint robotNow = (uint)Math.Max(0, robotFans + m.FansChange(!won, robotFans, myFans));
            if (!won)
            {
                Send(new YouLoseMsg { WinnerGrade = m.Robot.RobotGrade, WinerFans = robotNow, LoserFans = me.Fans });
                PushMoney();
                return;
            }
            me.Coins += 2 * m.EntryFee;
            var slot = me.Slots.FirstOrDefault(s => s.State == ChestState.No);
            uint chestId = 0;
            if (slot != null)
            {
                chestId = Shop.RandomNormalChest();
                slot.Id = chestId;
                slot.State = ChestState.CanUnlock;
                slot.Lv = (int)m.Stadium.Id;
                slot.LastUnlockTime = 0;
                slot.RemainTime = 0;
                me.ChestRecord.GainedCount++;
            }
            Send(new YouWinMsg { WinerFans = me.Fans, LoserFans = robotNow, LoserGrade = m.Robot.RobotGrade, ChestId = chestId });
            if (slot != null)
            {
                Send(new GainChestMsg { Id = chestId, Pos = slot.Number, Succeeded = true, Chest = slot.Clone() });
            }
            var record = me.ChestRecord;
            record.LeagueGoalDiffCount += m.MyScore - m.OppScore;
            while (record.LeagueGoalDiffCount >= Catalog.ChestConfig.LeagueGoalDiffCost)
            {
                record.LeagueGoalDiffCount -= Catalog.ChestConfig.LeagueGoalDiffCost;
                record.LeagueOwnedCount++;
            }
            Send(new GainLeagueBallMsg
            {
                GainedBallCount = m.MyScore - m.OppScore,
                StadiumLv = (int)m.Stadium.Id,
                LeagueGoalDiffCount = record.LeagueGoalDiffCount,
                LeagueOwnedCount = record.LeagueOwnedCount,
                LeagueTodayCanGainedCount = record.LeagueTodayCanGainedCount,
                LeagueNextTime = record.LeagueNextTime
            });
            PushMoney();
        }

        // The turn's choices come back to the player, which is when the client applies its own. The message
        // carries both sides' items, and the robot's side, chosen on the client, is given as its unlimited item:
        // ItemSelecter redresses the opponent with any id that differs from its last one, and an id of 0 has no
        // facade to dress with.
        void SelectItem(SelectedItemMsg m)
        {
            var echo = m.Clone();
            echo.Succeeded = true;
            if (m.BallItemId != 0)
            {
                selectedBall = m.BallItemId;
                echo.GlovesItemId = Catalog.BasicGloves;
            }
            if (m.GlovesItemId != 0)
            {
                selectedGloves = m.GlovesItemId;
                echo.BallItemId = Catalog.ClassicBall;
            }
            Send(echo);
        }

        // A ball or gloves item with a count is used up one per turn; when the last one goes, the part's unlimited
        // item is worn again, as EquipManager.HandleCostedItem does.
        void UseItem(uint itemId)
        {
            OwnerEquip item;
            if (itemId == 0 || Catalog.Equip(itemId) == null || Catalog.Equip(itemId).IsUnlimited || !me.Equips.TryGetValue(itemId, out item) || item.FragmentCount <= 0)
            {
                return;
            }
            item.FragmentCount--;
            var part = Catalog.PartOf(itemId);
            uint fallback = Catalog.Equips.First(e => e.IsUnlimited && (FacadePart)e.Part == part).EquipId;
            if (item.FragmentCount == 0 && item.IsEquiping && me.Equips.ContainsKey(fallback))
            {
                item.IsEquiping = false;
                me.Equips[fallback].IsEquiping = true;
            }
            Send(new CostedItemMsg { EquipId = itemId, Count = item.FragmentCount, Succeeded = true, DefaultItemId = fallback });
        }

        // Buying items during a match: slot 1 to 3 sells 5, 10 or 20 at the item's diamond price.
        void ShopItem(ShopItemMsg m)
        {
            var data = Catalog.Equip(m.ItemId);
            int count = m.Pos == 1 ? ItemShopCount1 : m.Pos == 2 ? ItemShopCount2 : m.Pos == 3 ? ItemShopCount3 : 0;
            if (data == null || count == 0 || !me.PayDiamonds((long)Math.Ceiling(count * data.Price)))
            {
                Send(new GainedEquipContentMsg { EquipId = m.ItemId, Succeeded = false });
                return;
            }
            var gain = me.GainEquip(m.ItemId, count);
            Send(new GainedEquipContentMsg { EquipId = m.ItemId, FragmentCount = gain.FragCount, GainedCount = count, IsEquip = gain.IsNew, Succeeded = true });
            PushMoney();
        }

        #endregion

        #region Equipment

        // One rank up costs the current rank's cards and coins; at the top rank the cards left are cleared, as the
        // client does.
        void UpgradeEquip(UpgradeEquipMsg m)
        {
            var reply = new UpgradeEquipMsg { EquipId = m.EquipId, Failed = true };
            OwnerEquip owned;
            var data = Catalog.Equip(m.EquipId);
            if (data != null && me.Equips.TryGetValue(m.EquipId, out owned) && owned.Rank < data.Rarity)
            {
                var attr = Catalog.AttributeAt(m.EquipId, owned.Rank);
                if (owned.FragmentCount >= attr.CardCost && me.PayCoins(attr.CoinCost))
                {
                    owned.Rank++;
                    owned.FragmentCount = owned.Rank == data.Rarity ? 0 : owned.FragmentCount - attr.CardCost;
                    reply.CostFragmentCount = attr.CardCost;
                    reply.Failed = false;
                }
            }
            Send(reply);
            if (!reply.Failed)
            {
                Send(me.Push(Account.MoneyMask | Account.Mask(PLAYER_DATA.PpAttributes, PLAYER_DATA.PpEquipments)));
            }
        }

        // Swaps a worn piece for an owned one of the same part (and side, except ball, gloves and kit).
        void ReplaceEquip(ReplaceEquipMsg m)
        {
            var reply = new ReplaceEquipMsg { SourceEquipId = m.SourceEquipId, ReplacedEquipId = m.ReplacedEquipId, Failed = true };
            OwnerEquip source, replaced;
            if (me.Equips.TryGetValue(m.SourceEquipId, out source) && me.Equips.TryGetValue(m.ReplacedEquipId, out replaced) && replaced.IsEquiping)
            {
                var a = Catalog.Equip(m.SourceEquipId);
                var b = Catalog.Equip(m.ReplacedEquipId);
                var part = (FacadePart)a.Part;
                bool shared = part == FacadePart.BALL || part == FacadePart.GLOVES || part == FacadePart.CUSTOME;
                if (a.Part == b.Part && (shared || a.Type == b.Type))
                {
                    replaced.IsEquiping = false;
                    source.IsEquiping = true;
                    reply.Failed = false;
                }
            }
            Send(reply);
            if (!reply.Failed)
            {
                Send(me.Push(Account.Mask(PLAYER_DATA.PpAttributes, PLAYER_DATA.PpEquipments)));
            }
        }

        // A face part may take a default facade of that part or one the player owns.
        void ReplaceBaseFacade(ReplaceBaseFacadeMsg m)
        {
            var facade = Catalog.Facades.FirstOrDefault(f => f.Id == m.ReplacedId && f.Id > EquipManager.facadeStart);
            var part = (FacadePart)m.Part;
            bool allowed = facade != null && (FacadePart)facade.Part == part && (facade.IsDefault || me.OwnedFacades.Contains(m.ReplacedId));
            if (allowed)
            {
                switch (part)
                {
                    case FacadePart.SKIN_COLOR: me.Face.SkinColor = m.ReplacedId; break;
                    case FacadePart.HAIR_DECORATE: me.Face.HairDecorate = m.ReplacedId; break;
                    case FacadePart.EYES: me.Face.Eyes = m.ReplacedId; break;
                    case FacadePart.EYES_DECORATE: me.Face.EyesDecorate = m.ReplacedId; break;
                    case FacadePart.MOUTH: me.Face.Mouth = m.ReplacedId; break;
                    case FacadePart.BEARD: me.Face.Beard = m.ReplacedId; break;
                    case FacadePart.FACE_TATTOO: me.Face.FaceTattoo = m.ReplacedId; break;
                    default: allowed = false; break;
                }
            }
            Send(new ReplaceBaseFacadeMsg { Part = m.Part, ReplacedId = m.ReplacedId, Failed = !allowed });
        }

        #endregion

        #region Chests

        long UnlockTime(uint chestId)
        {
            return Catalog.ChestById(chestId).UnlockTime;
        }

        ChestPos Slot(ChestPos s)
        {
            var copy = s.Clone();
            if (s.State == ChestState.Unlocking)
            {
                copy.RemainTime = Math.Max(0, UnlockTime(s.Id) - (Clock.Now - s.LastUnlockTime));
            }
            return copy;
        }

        ChestRecordMsg ChestRecord()
        {
            var msg = me.ChestRecord.Clone();
            msg.ChestPos4.Clear();
            msg.ChestPos4.AddRange(me.Slots.Select(Slot));
            return msg;
        }

        static bool IsSlot(int pos)
        {
            return pos >= 0 && pos < ChestManager.POS_COUNT;
        }

        // One chest unlocks at a time; its timer starts now.
        void UnlockChest(UnlockChestMsg m)
        {
            var reply = new UnlockChestMsg { Pos = m.Pos };
            if (IsSlot(m.Pos) && me.Slots[m.Pos].State == ChestState.CanUnlock && me.Slots.All(s => s.State != ChestState.Unlocking))
            {
                var s = me.Slots[m.Pos];
                s.State = ChestState.Unlocking;
                s.LastUnlockTime = Clock.Now;
                reply.Succeeded = true;
            }
            if (IsSlot(m.Pos))
            {
                reply.ChestId = me.Slots[m.Pos].Id;
                reply.Chest = Slot(me.Slots[m.Pos]);
            }
            Send(reply);
        }

        // The client's countdown has run out; the chest can be opened once the server's time agrees (two seconds'
        // grace for the client's clock).
        void UnlockedChest(UnlockedChestMsg m)
        {
            var reply = new UnlockedChestMsg { Pos = m.Pos };
            if (IsSlot(m.Pos))
            {
                var s = me.Slots[m.Pos];
                if (s.State == ChestState.Unlocking && Clock.Now + 2 >= s.LastUnlockTime + UnlockTime(s.Id))
                {
                    s.State = ChestState.CanOpen;
                    reply.Succeeded = true;
                }
                reply.Chest = Slot(s);
            }
            Send(reply);
        }

        // Opening before the timer ends costs a diamond for each started RightawayCostCoefficient minutes left, as
        // ChestManager.getRightAwayCost works it out.
        uint RightAwayCost(ChestPos s)
        {
            float minutes = s.State == ChestState.Unlocking ? (UnlockTime(s.Id) - (Clock.Now - s.LastUnlockTime)) / 60f : UnlockTime(s.Id) / 60f;
            return (uint)Math.Ceiling(Math.Max(0, minutes) / Catalog.ChestConfig.RightawayCostCoefficient);
        }

        void RightAwayUnlock(RightAwayUnlockMsg m)
        {
            var reply = new RightAwayUnlockMsg { Pos = m.Pos };
            if (IsSlot(m.Pos))
            {
                var s = me.Slots[m.Pos];
                if ((s.State == ChestState.CanUnlock || s.State == ChestState.Unlocking) && me.PayDiamonds(RightAwayCost(s)))
                {
                    s.State = ChestState.CanOpen;
                    reply.Succeeded = true;
                }
            }
            Send(reply);
            if (reply.Succeeded)
            {
                PushMoney();
            }
        }

        // A slot chest opens when unlocked, or at once for its diamond cost; a free or league chest opens when the
        // player holds one.
        void OpenChest(OpenChestMsg m)
        {
            var reply = new OpenChestMsg { Id = m.Id, Pos = m.Pos };
            uint chestId = 0;
            int lv = (int)Catalog.MaxStadium(me.Fans);
            if (IsSlot(m.Pos))
            {
                var s = me.Slots[m.Pos];
                bool paid = s.State == ChestState.CanOpen || ((s.State == ChestState.CanUnlock || s.State == ChestState.Unlocking) && me.PayDiamonds(RightAwayCost(s)));
                if (paid)
                {
                    chestId = s.Id;
                    lv = s.Lv;
                    s.Id = 0;
                    s.State = ChestState.No;
                    s.Lv = 0;
                    s.LastUnlockTime = 0;
                }
                reply.Chest = Slot(s);
            }
            else if (m.Id == Catalog.FreeChest && me.ChestRecord.FreeOwnerCount > 0)
            {
                chestId = m.Id;
                me.ChestRecord.FreeOwnerCount--;
                me.ChestRecord.FreeOpenedCount++;
            }
            else if (m.Id == Catalog.LeagueChest && me.ChestRecord.LeagueOwnedCount > 0)
            {
                chestId = m.Id;
                me.ChestRecord.LeagueOwnedCount--;
                lv = me.LeagueLv;
            }
            if (chestId == 0)
            {
                Send(reply);
                return;
            }
            reply.Id = chestId;
            reply.Succeeded = true;
            reply.Content = Shop.Open(me, chestId, lv);
            Send(reply);
            Send(Shop.Gained(reply.Content.Equips));
            PushMoney();
        }

        // A free chest is given each UnlockTime, holding at most two and three a day.
        void GainChest(GainChestMsg m)
        {
            var r = me.ChestRecord;
            var reply = new GainChestMsg { Id = m.Id, Pos = -1 };
            if (m.Id == Catalog.FreeChest
                && r.FreeOwnerCount + r.FreeOpenedCount < Catalog.ChestConfig.FreeMaxCount
                && r.FreeOwnerCount < Catalog.ChestConfig.OwnerFreeMaxCount
                && Clock.Now - r.FreeLastTime >= UnlockTime(m.Id))
            {
                r.FreeOwnerCount++;
                r.FreeLastTime = Clock.Now;
                reply.Succeeded = true;
            }
            reply.FreeOpenedCount = r.FreeOpenedCount;
            reply.FreeLastTime = r.FreeLastTime;
            reply.FreeOwnerCount = r.FreeOwnerCount;
            reply.GuideOpenedCount = r.GuideOpenedCount;
            Send(reply);
        }

        // The daily count of free chests starts again at UTC midnight.
        void ResetFreeChests(ResetMsg m)
        {
            if (m.Type != ResetMsg.Types.Type.FreeChest)
            {
                return;
            }
            var r = me.ChestRecord;
            if (Clock.Now >= r.NextResetFreeTime)
            {
                r.FreeOpenedCount = 0;
                r.NextResetFreeTime = Clock.NextMidnight;
            }
            Send(new ResetMsg { Type = m.Type, ResetTime = r.NextResetFreeTime });
        }

        #endregion

        #region Mail

        void ReadEmail(ReadEmailMsg m)
        {
            var mail = me.Mails.FirstOrDefault(e => e.Id == m.Id);
            if (mail != null)
            {
                mail.Readed = true;
            }
            Send(new ReadEmailMsg { Id = m.Id, Succeeded = mail != null });
        }

        // Takes the attachments not yet taken: its chests are opened, and its coins, diamonds and cards given.
        void TakeAttachments(GetedAttachmentMsg m)
        {
            var reply = new GetedAttachmentMsg();
            var gains = new List<EquipAndFrag>();
            foreach (uint id in m.Id)
            {
                var mail = me.Mails.FirstOrDefault(e => e.Id == id);
                if (mail == null || mail.Attachment == null || mail.Geted)
                {
                    continue;
                }
                mail.Geted = true;
                mail.Readed = true;
                var got = new EmailAttachment1();
                for (int i = 0; i < mail.Attachment.ChestCount; i++)
                {
                    var content = Shop.Open(me, mail.Attachment.ChestId, mail.Attachment.ChestLv);
                    gains.AddRange(content.Equips);
                    got.ChestContent.Add(content);
                }
                var goods = mail.Attachment.EquipContent;
                if (goods != null)
                {
                    got.EquipContent = new ChestContent { Coin = goods.Coin, Diamond = goods.Diamond };
                    me.Coins += (uint)goods.Coin;
                    me.Diamonds += (uint)goods.Diamond;
                    foreach (var e in goods.Equips)
                    {
                        var gain = me.GainEquip(e.EquipId, e.GainFragCount);
                        gains.Add(gain);
                        got.EquipContent.Equips.Add(gain);
                    }
                }
                reply.Id.Add(id);
                reply.Attachment.Add(got);
            }
            reply.Succeeded = reply.Id.Count > 0;
            Send(reply);
            if (reply.Succeeded)
            {
                Send(Shop.Gained(gains));
                PushMoney();
            }
        }

        void DeleteEmails(DeleteEmailMsg m)
        {
            var reply = new DeleteEmailMsg { Succeeded = true };
            foreach (uint id in m.Id)
            {
                if (me.Mails.RemoveAll(e => e.Id == id) > 0)
                {
                    reply.Id.Add(id);
                }
            }
            Send(reply);
        }

        #endregion

        #region Shop

        // A new set of daily offers comes once the day's refresh point has passed since the last set; the point moves on.
        void RefreshDaily()
        {
            if (me.Daily.LastRefreshTime < Shop.LastDailyRefresh(me))
            {
                me.Daily = Shop.NewDaily();
                Shop.MoveDailyRefresh(me);
            }
            Send(Shop.DailyStore(me));
        }

        // A daily offer: cards of one piece (ten common, five rare or two epic), up to three times a day, each buy dearer
        // than the last by 1, 4 or 20 diamonds as ShoppingItem shows it.
        void BuyDaily(BuyEquip m)
        {
            var d = me.Daily;
            var reply = new BuyEquip { Id = m.Id };
            int price, cards;
            if (m.Id == d.CommonEquipId && d.CommonShopedCount < Shop.DailyMaxCount) { price = d.CommonPrice + d.CommonShopedCount; cards = 10; }
            else if (m.Id == d.RareEquipId && d.RareShopedCount < Shop.DailyMaxCount) { price = d.RarePrice + d.RareShopedCount * 4; cards = 5; }
            else if (m.Id == d.EpicEquipId && d.EpicShopedCount < Shop.DailyMaxCount) { price = d.EpicPrice + d.EpicShopedCount * 20; cards = 2; }
            else { Send(reply); return; }
            if (!me.PayDiamonds(price))
            {
                Send(reply);
                return;
            }
            if (m.Id == d.CommonEquipId) reply.ShopedCount = ++d.CommonShopedCount;
            else if (m.Id == d.RareEquipId) reply.ShopedCount = ++d.RareShopedCount;
            else reply.ShopedCount = ++d.EpicShopedCount;
            reply.Price = price;
            reply.IsSucceed = true;
            Send(reply);
            Send(Shop.Gained(new[] { me.GainEquip(m.Id, cards) }));
            PushMoney();
        }

        void BuyGiftBag(ASShopGiftBagMsg m)
        {
            var bag = Shop.StarterBag;
            int bought;
            me.GiftBagsBought.TryGetValue(bag.Id, out bought);
            var reply = new ASShopGiftBagMsg { GiftBagId = m.GiftBagId, Count = 1 };
            if (m.GiftBagId != bag.Id || bought >= bag.MaxCount || !me.PayDiamonds(bag.Price))
            {
                Send(reply);
                return;
            }
            me.GiftBagsBought[bag.Id] = bought + 1;
            me.Coins += (uint)bag.CoinCount;
            me.Diamonds += (uint)bag.DiamondCount;
            var gains = new List<EquipAndFrag>();
            foreach (var e in bag.GiftEquips)
            {
                gains.Add(me.GainEquip(e.Id, e.Count));
            }
            foreach (var c in bag.GiftChests)
            {
                for (int i = 0; i < c.Count; i++)
                {
                    var content = Shop.Open(me, c.Id, c.Lv);
                    gains.AddRange(content.Equips);
                    reply.GiftChestsContent.Add(content);
                }
            }
            reply.Succeeded = true;
            reply.CoinCount = bag.CoinCount;
            reply.DiamondCount = bag.DiamondCount;
            reply.GiftEquips.Add(bag.GiftEquips);
            Send(reply);
            Send(Shop.Gained(gains));
            PushMoney();
        }

        // A chest bought in the shop opens at once.
        void BuyChest(ChSShopChestMsg m)
        {
            var goods = Shop.ChestGoods.FirstOrDefault(g => g.ChestLvId == m.ChestLvId);
            int count = Math.Max(1, m.Count);
            var reply = new ChSShopChestMsg { ChestLvId = m.ChestLvId, Count = count };
            if (goods == null || !me.PayDiamonds((long)goods.Price * count))
            {
                Send(reply);
                return;
            }
            reply.ChestId = goods.ChestId;
            reply.Lv = goods.Lv;
            for (int i = 0; i < count; i++)
            {
                reply.Contents.Add(Shop.Open(me, goods.ChestId, goods.Lv));
            }
            reply.Succeeded = true;
            Send(reply);
            Send(Shop.Gained(reply.Contents.SelectMany(c => c.Equips)));
            PushMoney();
        }

        // A ball or gloves item sells in packs of five.
        void BuyItem(ISShopItemMsg m)
        {
            var goods = Shop.ItemGoods.FirstOrDefault(g => g.ItemId == m.ItemId);
            if (goods == null || !me.PayDiamonds(goods.Price))
            {
                Send(new ISShopItemMsg { ItemId = m.ItemId, Succeeded = false });
                return;
            }
            var gain = me.GainEquip(m.ItemId, Shop.ItemPackSize);
            Send(new ISShopItemMsg { ItemId = m.ItemId, Count = Shop.ItemPackSize, Succeeded = true });
            Send(new GainedEquipContentMsg { EquipId = m.ItemId, FragmentCount = gain.FragCount, GainedCount = Shop.ItemPackSize, IsEquip = gain.IsNew, Succeeded = true });
            PushMoney();
        }

        void BuyCoins(CoSShopCoinPackMsg m)
        {
            var pack = Shop.CoinPacks.FirstOrDefault(p => p.CoinPackId == m.CoinPackId);
            int count = Math.Max(1, m.Count);
            bool ok = pack != null && me.PayDiamonds((long)pack.Price * count);
            if (ok)
            {
                me.Coins += (uint)(pack.CoinCount * count);
            }
            Send(new CoSShopCoinPackMsg { CoinPackId = m.CoinPackId, Count = count, Succeeded = ok });
            if (ok)
            {
                PushMoney();
            }
        }

        #endregion
    }
}
