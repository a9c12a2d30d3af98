// Stand-in for the game server's shop and chest rules: the goods of each store, the daily offer, and what a
// chest holds when it is opened.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveNo;

namespace GameServer
{
    public static class Shop
    {
        public static readonly Random Dice = new Random();

        public const int DailyMaxCount = 3;
        // The daily offers renew at a time of day this many seconds after the login that got the store data, and again
        // as long after each refresh; at midnight UTC at the latest, as TheDailyStore counts seconds after today's midnight.
        public const long DailyRefreshDelay = 120;
        public const int ItemPackSize = 5;

        public static readonly GiftBag StarterBag = new GiftBag
        {
            Id = 1,
            Price = 100,
            DiscountRate = 50,
            CoinCount = 5000,
            DiamondCount = 0,
            GiftChests = { new GiftChest { Id = Catalog.GoldChest, Lv = 1, Count = 1, Buff = 0 } },
            GiftEquips = { new GiftEquip { Id = 122, Count = 1 } },
            MaxCount = 1
        };

        public static readonly ChSChestData[] ChestGoods =
        {
            new ChSChestData { ChestLvId = 1, ChestId = Catalog.WoodenChest, Lv = 1, Price = 30, DiscountRate = 1 },
            new ChSChestData { ChestLvId = 2, ChestId = Catalog.SilverChest, Lv = 1, Price = 80, DiscountRate = 1 },
            new ChSChestData { ChestLvId = 3, ChestId = Catalog.GoldChest, Lv = 1, Price = 200, DiscountRate = 0.9f },
            new ChSChestData { ChestLvId = 4, ChestId = Catalog.MagicChest, Lv = 1, Price = 500, DiscountRate = 0.8f }
        };

        public static readonly ISItemData[] ItemGoods =
        {
            new ISItemData { ItemId = Catalog.HeavyBall, Price = 10, DiscountRate = 1 },
            new ISItemData { ItemId = Catalog.StickyGloves, Price = 10, DiscountRate = 1 }
        };

        public static readonly CoSCoinPackData[] CoinPacks =
        {
            new CoSCoinPackData { CoinPackId = 1, CoinCount = 1000, Price = 10, DiscountRate = 1 },
            new CoSCoinPackData { CoinPackId = 2, CoinCount = 6000, Price = 50, DiscountRate = 0.9f },
            new CoSCoinPackData { CoinPackId = 3, CoinCount = 15000, Price = 100, DiscountRate = 0.8f }
        };

        // Real-money packs are listed but never sold: the client has no purchase flow for them.
        public static readonly DiSDiamondPackData[] DiamondPacks =
        {
            new DiSDiamondPackData { DiamondPackId = 1, DiamondCount = 100, Price = 0.99f, DiscountRate = 1 },
            new DiSDiamondPackData { DiamondPackId = 2, DiamondCount = 600, Price = 4.99f, DiscountRate = 1 }
        };

        // Today's three offers: one common, one rare and one epic piece, each priced in diamonds.
        public static DailyEquip NewDaily()
        {
            return new DailyEquip
            {
                LastRefreshTime = Clock.Now,
                CommonEquipId = Pick(Rarity.COMMON),
                CommonPrice = 20,
                RareEquipId = Pick(Rarity.RARE),
                RarePrice = 50,
                EpicEquipId = Pick(Rarity.EPIC),
                EpicPrice = 120
            };
        }

        static uint Pick(Rarity rarity)
        {
            var list = Catalog.Equips.Where(e => e.Rarity == (int)rarity && !e.IsUnlimited).ToList();
            return list[Dice.Next(list.Count)].EquipId;
        }

        public static DailyStore DailyStore(Account a)
        {
            return new DailyStore
            {
                Config = new DailyStoreConfig { RefreshTime = a.DailyRefreshTime, DiscountRate = 1, MaxCount = DailyMaxCount },
                Equip = a.Daily.Clone()
            };
        }

        // The last daily refresh point (the refresh time of day) at or before now.
        public static long LastDailyRefresh(Account a)
        {
            long now = Clock.Now;
            return now - (now - a.DailyRefreshTime) % 86400;
        }

        // The next daily refresh point: DailyRefreshDelay from now, as seconds after today's UTC midnight, at most midnight.
        public static void MoveDailyRefresh(Account a)
        {
            a.DailyRefreshTime = Math.Min(Clock.Now % 86400 + DailyRefreshDelay, 86400);
        }

        public static InitStoreMsg InitStore(Account a)
        {
            long now = Clock.Now;
            MoveDailyRefresh(a);
            var bag = StarterBag.Clone();
            bag.StartTime = now;
            bag.EndTime = now + 7 * 24 * 3600;
            int bought;
            a.GiftBagsBought.TryGetValue(bag.Id, out bought);
            bag.ShopedCount = bought;
            var msg = new InitStoreMsg
            {
                DailyStore = DailyStore(a),
                ActivityStore = new ActivityStoreMsg { GiftBags = { bag } },
                ChestStoreMsg = new ChestStoreMsg { ChestsData = { ChestGoods } },
                ItemStoreMsg = new ItemStoreMsg { ItemsData = { ItemGoods } },
                CoinStoreMsg = new CoinStoreMsg { CoinPacksData = { CoinPacks } },
                DiamondStoreMsg = new DiamondStoreMsg { DiamondPacksData = { DiamondPacks } }
            };
            return msg;
        }

        // Opens a chest into the player's goods: coins, diamonds for the better chests, and its cards spread over a
        // few pieces of equipment.
        public static ChestContent Open(Account a, uint chestId, int lv)
        {
            var chest = Catalog.ChestById(chestId);
            lv = Math.Max(1, Math.Min(lv, chest.Drops.Count));
            var drop = chest.Drops.First(d => d.Level == lv);
            var content = new ChestContent
            {
                ChestId = chestId,
                ChestLv = lv,
                Coin = drop.Price + Dice.Next(drop.Price + 1),
                Diamond = chest.Quality >= ChestQuality.Purple ? (int)chest.Quality * 5 : 0
            };
            a.Coins += (uint)content.Coin;
            a.Diamonds += (uint)content.Diamond;

            var pool = Catalog.Equips.Where(e => !e.IsUnlimited).ToList();
            int cards = drop.CardCount;
            int kinds = Math.Min(3, cards);
            for (int i = 0; i < kinds; i++)
            {
                int n = i == kinds - 1 ? cards : Dice.Next(1, cards - (kinds - 1 - i) + 1);
                cards -= n;
                // The guide chest's first cards are of a piece the player lacks: VC_ChestGuide then says new equipment came.
                var lacking = pool.Where(e => !a.Equips.ContainsKey(e.EquipId)).ToList();
                var pick = chestId == Catalog.GuideChest && i == 0 && lacking.Count > 0 ? lacking[0] : pool[Dice.Next(pool.Count)];
                pool.Remove(pick);
                content.Equips.Add(a.GainEquip(pick.EquipId, n));
            }
            return content;
        }

        // The message EquipManager reads to learn of gained cards and new equipment.
        public static GainEquipFragmentMsg Gained(IEnumerable<EquipAndFrag> gains)
        {
            var msg = new GainEquipFragmentMsg();
            foreach (var g in gains)
            {
                msg.Content.Add(new GainedEquipContentMsg
                {
                    EquipId = g.EquipId,
                    FragmentCount = g.FragCount,
                    GainedCount = g.GainFragCount,
                    IsEquip = g.IsNew,
                    Succeeded = true,
                    ToCoin = g.ToCoin,
                    ToCoinCount = g.ToCoinCount
                });
            }
            return msg;
        }

        // A normal chest of a random quality, with the odds of ChestManager.getNormalChestIdRandom.
        public static uint RandomNormalChest()
        {
            int r = Dice.Next(100);
            ChestQuality q = r < 75 ? ChestQuality.Blue : r < 96 ? ChestQuality.Green : r < 98 ? ChestQuality.Purple : ChestQuality.Gold;
            return Catalog.Chests.First(c => c.Type == ChestType.Normal && c.Quality == q).Id;
        }
    }
}
