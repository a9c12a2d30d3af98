// Stand-in for the game server's player store: one in-memory player per device token, kept for the life of the
// process, with the profile, money, equipment, skills, chests, mail, shop and league state the replies are made from.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveNo;

namespace GameServer
{
    public class Account
    {
        static readonly Dictionary<string, Account> byToken = new Dictionary<string, Account>();
        static uint nextId = 1001;

        public uint Id;
        public string DeviceToken;
        public string Nickname;
        public string Gender;
        public string HeadIcon;
        public uint Coins = 5000;
        public uint Diamonds = 100;
        public uint Fans;

        public readonly Dictionary<uint, OwnerEquip> Equips = new Dictionary<uint, OwnerEquip>();
        public readonly List<uint> OwnedFacades = new List<uint>();
        public readonly SelveNo.UsingBaseFacade Face = new SelveNo.UsingBaseFacade { SkinColor = 2001, HairDecorate = 2002, Eyes = 2004, EyesDecorate = 2005, Mouth = 2006, Beard = 2007, FaceTattoo = 2008 };
        public readonly Dictionary<uint, uint> Skills = new Dictionary<uint, uint>();

        public readonly ChestPos[] Slots = new ChestPos[ChestManager.POS_COUNT];
        public readonly ChestRecordMsg ChestRecord = new ChestRecordMsg();

        public readonly List<Email> Mails = new List<Email>();
        public uint NextMailId = 1;

        public DailyEquip Daily;
        // Seconds after UTC midnight at which the daily offers renew.
        public long DailyRefreshTime;
        public readonly Dictionary<uint, int> GiftBagsBought = new Dictionary<uint, int>();

        public int LeagueLv = 1;
        public int LastLeagueLv;
        public int LastPlace;
        public int LastFans;
        public readonly List<LeagueSameOfGroupPlayerData> LeagueGroup = new List<LeagueSameOfGroupPlayerData>();

        public uint PreStadium = 1;

        public static Account Find(string deviceToken)
        {
            Account account;
            byToken.TryGetValue(deviceToken, out account);
            return account;
        }

        public static IEnumerable<Account> All
        {
            get { return byToken.Values; }
        }

        public static Account Register(string deviceToken, string nickname, string gender, string headIcon)
        {
            long now = Clock.Now;
            var a = new Account
            {
                Id = nextId++,
                DeviceToken = deviceToken,
                Nickname = nickname,
                Gender = string.IsNullOrEmpty(gender) ? "male" : gender,
                HeadIcon = headIcon
            };
            foreach (uint id in Catalog.StartEquips)
            {
                a.Equips[id] = new OwnerEquip { EquipId = id, Rank = 1, IsEquiping = Catalog.StartWorn.Contains(id), FragmentCount = Catalog.Equip(id).IsUnlimited ? 0 : 5 };
            }
            for (int i = 0; i < a.Slots.Length; i++)
            {
                a.Slots[i] = new ChestPos { Number = i, State = ChestState.No };
            }
            // The first chest is the guide chest in slot 0, as ChestManager expects for a new player.
            a.Slots[0] = new ChestPos { Number = 0, Id = Catalog.GuideChest, State = ChestState.CanUnlock, Lv = 1 };
            // Two more to unlock, as from won matches.
            a.Slots[1] = new ChestPos { Number = 1, Id = Catalog.SilverChest, State = ChestState.CanUnlock, Lv = 1 };
            a.Slots[2] = new ChestPos { Number = 2, Id = Catalog.GoldChest, State = ChestState.CanUnlock, Lv = 1 };
            a.ChestRecord.GuideOpenedCount = 1;
            a.ChestRecord.GainedCount = 3;
            a.ChestRecord.FreeLastTime = now;
            // The first daily reset of the free chests is due at once (ChestManager asks for it with ResetMsg).
            a.ChestRecord.NextResetFreeTime = now;
            a.ChestRecord.LeagueTodayCanGainedCount = 1;
            a.ChestRecord.LeagueNextTime = Clock.NextMidnight;

            a.AddMail("Welcome", "Welcome to the league! Win matches to earn fans, coins and chests.", null);
            // The gift lasts a short while: taken or not, it expires within the first session, and the client's
            // CheckEmail then asks to delete it.
            a.AddMail("A gift for you", "Here is a chest, some coins and diamonds and a few Heavy Balls to start with.", new EmailAttachment
            {
                ChestId = Catalog.WoodenChest,
                ChestLv = 1,
                ChestCount = 1,
                EquipContent = new ChestContent
                {
                    Coin = 500,
                    Diamond = 20,
                    Equips = { new EquipAndFrag { EquipId = Catalog.HeavyBall, GainFragCount = 3 } }
                }
            }, GiftMailLife);

            a.Daily = Shop.NewDaily();
            a.LeagueLv = Catalog.Leagues.Where(l => l.MinFans <= a.Fans).Max(l => l.Id);
            League.NewGroup(a);
            byToken[deviceToken] = a;
            return a;
        }

        public const long MailLife = 30 * 24 * 3600;
        public const long GiftMailLife = 45;

        public void AddMail(string title, string content, EmailAttachment attachment, long life = MailLife)
        {
            long now = Clock.Now;
            Mails.Add(new Email
            {
                Id = NextMailId++,
                Title = title,
                Content = content,
                RecTime = now,
                DelTime = now + life,
                Extra = "new_accounts",
                SenderId = 0,
                ReceiverId = Id,
                Attachment = attachment
            });
        }

        public IEnumerable<OwnerEquip> Worn
        {
            get { return Equips.Values.Where(e => e.IsEquiping); }
        }

        // The player's attributes: a base set (the tutorial's) plus the worn equipment at its rank, except ball and
        // gloves, as EquipManager.FinalAttributes sums them, and the skills learned with their levels.
        public FinalAttrAndAbility Attributes()
        {
            var f = new FinalAttrAndAbility
            {
                Power = 10, Reaction = 50, Accuracy = 80, LeftCurl = 50, RightCurl = 50, Elevation = 20,
                SideStep = 0, Diving = 30, BallHolding = 50, Endurance = 70, PassionIncrease = 5,
                Abilitys = { Skills.Select(s => new AbilityInfo { Id = s.Key, Lv = (int)s.Value }) }
            };
            foreach (var e in Worn)
            {
                var part = Catalog.PartOf(e.EquipId);
                if (part == FacadePart.BALL || part == FacadePart.GLOVES)
                {
                    continue;
                }
                var a = Catalog.AttributeAt(e.EquipId, e.Rank);
                f.Power += a.Power;
                f.Reaction += a.Reaction;
                f.Accuracy += a.Accuracy;
                f.LeftCurl += a.LeftCurl;
                f.RightCurl += a.RightCurl;
                f.Elevation += a.Elevation;
                f.SideStep += a.SideStep;
                f.Diving += a.Diving;
                f.BallHolding += a.BallHolding;
                f.Endurance += a.Endurance;
                f.InitialPassion += a.InitialPassion;
                f.PassionIncrease += a.PassionIncrease;
            }
            return f;
        }

        public PlayerData Data()
        {
            var d = new PlayerData
            {
                Id = Id,
                Nickname = Nickname,
                HeadIcon = HeadIcon,
                Gender = Gender,
                Fans = Fans,
                Energy = 8,
                EnergyRemainTime = 0,
                IsRobot = false,
                Diamond = Diamonds,
                CoinCount = Coins,
                StadiumLv = (int)Catalog.MaxStadium(Fans),
                BaseFacade = Face.Clone(),
                Attributes = Attributes(),
                PingLevel = E_PING_LEVEL.Epl5,
                IsOnline = true
            };
            foreach (var e in Worn)
            {
                d.EquipDatas.Add(new IsEquipingData { Id = e.EquipId, Rank = (uint)e.Rank });
            }
            return d;
        }

        public static uint Mask(params PLAYER_DATA[] fields)
        {
            uint mask = 0;
            foreach (var f in fields)
            {
                LoadProfileMsg.GenPPBitMask(ref mask, f);
            }
            return mask;
        }

        public static readonly uint ProfileMask = Mask(PLAYER_DATA.PpNickname, PLAYER_DATA.PpHeadicon, PLAYER_DATA.PpEnergy,
            PLAYER_DATA.PpEquipments, PLAYER_DATA.PpGrade, PLAYER_DATA.PpFans, PLAYER_DATA.PpIsRobot, PLAYER_DATA.PpGender,
            PLAYER_DATA.PpCoin, PLAYER_DATA.PpDiamond, PLAYER_DATA.PpPingLevel, PLAYER_DATA.PpEnergyRemainTime,
            PLAYER_DATA.PpAttributes, PLAYER_DATA.PpStaiumLv);

        public static readonly uint MoneyMask = Mask(PLAYER_DATA.PpCoin, PLAYER_DATA.PpDiamond, PLAYER_DATA.PpFans);

        public PushPlayerDataMsg Push(uint mask)
        {
            return new PushPlayerDataMsg { Data = Data(), PushMask = mask };
        }

        // Takes a price if the balance covers it; a refused price leaves the balance as it was.
        public bool PayCoins(long price)
        {
            if (price < 0 || Coins < price)
            {
                return false;
            }
            Coins -= (uint)price;
            return true;
        }

        public bool PayDiamonds(long price)
        {
            if (price < 0 || Diamonds < price)
            {
                return false;
            }
            Diamonds -= (uint)price;
            return true;
        }

        // Cards of one equipment: a new equipment is owned at rank 1; at its top rank the cards turn into coins.
        // Base facades are owned whole, or turn into coins when already owned.
        public EquipAndFrag GainEquip(uint id, int cards)
        {
            var got = new EquipAndFrag { EquipId = id, GainFragCount = cards };
            if (id > EquipManager.facadeStart)
            {
                if (OwnedFacades.Contains(id))
                {
                    got.ToCoin = true;
                    got.ToCoinCount = 50 * cards;
                    Coins += (uint)got.ToCoinCount;
                }
                else
                {
                    OwnedFacades.Add(id);
                    got.IsNew = true;
                }
                return got;
            }
            OwnerEquip owned;
            if (!Equips.TryGetValue(id, out owned))
            {
                owned = new OwnerEquip { EquipId = id, Rank = 1 };
                Equips[id] = owned;
                got.IsNew = true;
            }
            var data = Catalog.Equip(id);
            if (!data.IsUnlimited && !got.IsNew && owned.Rank >= data.Rarity && Catalog.PartOf(id) != FacadePart.BALL && Catalog.PartOf(id) != FacadePart.GLOVES)
            {
                got.ToCoin = true;
                got.ToCoinCount = cards * Catalog.Frag2Coin(id);
                Coins += (uint)got.ToCoinCount;
            }
            else
            {
                owned.FragmentCount += cards;
            }
            got.FragCount = owned.FragmentCount;
            return got;
        }
    }

    public static class Clock
    {
        static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // Seconds since 1970 UTC, as DateTimeHelper.utcNow counts them.
        public static long Now
        {
            get { return (long)(DateTime.UtcNow - epoch).TotalSeconds; }
        }

        public static long NextMidnight
        {
            get { return (Now / 86400 + 1) * 86400; }
        }

        // Seconds to the league's weekly settlement, Monday 00:00 UTC.
        public static int ToWeekEnd
        {
            get
            {
                DateTime now = DateTime.UtcNow;
                int days = ((int)DayOfWeek.Monday - (int)now.DayOfWeek + 7) % 7;
                DateTime end = now.Date.AddDays(days == 0 ? 7 : days);
                return (int)(end - now).TotalSeconds;
            }
        }
    }
}
