// Stand-in for the game server's design tables: equipment, facades, chests, shop goods and robots, plus the
// stadium and league tables that the client ships (src/Resources/DataDesign/*.csv), read from the output folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SelveNo;

namespace GameServer
{
    public class LeagueRow
    {
        public int Id;
        public string Name;
        public int MaxPlayer;
        public int UpPos;
        public int DownPos;
        public float RewardBenefit;
        public uint MinFans;
        public string Icon;
    }

    public static class Catalog
    {
        // Equipment ids stay below EquipManager.facadeStart (2000); base facades lie above it.
        public const uint ClassicBall = 201;
        public const uint HeavyBall = 202;
        public const uint GoldenBall = 203;
        public const uint StarBall = 204;
        public const uint BasicGloves = 211;
        public const uint StickyGloves = 212;
        public const uint ClassicKit = 121;
        // The piece VC_EquipGuide shows a new player: owned from the start, not worn.
        public const uint GuideJersey = 1112;

        public const uint WoodenChest = 1;
        public const uint SilverChest = 2;
        public const uint GoldChest = 3;
        public const uint MagicChest = 4;
        public const uint FreeChest = 5;
        public const uint LeagueChest = 6;
        public const uint GuideChest = 7;

        public static readonly List<EquipData> Equips = new List<EquipData>();
        public static readonly List<SelveNo.Facade> Facades = new List<SelveNo.Facade>();
        public static readonly List<Chest> Chests = new List<Chest>();
        public static readonly List<StadiumItem> Stadiums = ReadStadiums();
        public static readonly List<LeagueRow> Leagues = ReadLeagues();

        public static readonly chest_config ChestConfig = new chest_config
        {
            OwnerFreeMaxCount = 2,
            FreeMaxCount = 3,
            LeagueGoalDiffCost = 10,
            RightawayCostCoefficient = 6f
        };

        // Items a new player owns (rank 1) and wears.
        public static readonly uint[] StartEquips = { 101, 102, 103, 105, 111, 112, 113, ClassicKit, ClassicBall, BasicGloves, HeavyBall, StickyGloves, GuideJersey };
        public static readonly uint[] StartWorn = { 101, 102, 103, 105, 111, 112, 113, ClassicKit, ClassicBall, BasicGloves };

        public static readonly string[] RobotNames = { "Christina", "Marco", "Aiko", "Lukas", "Sofia", "Diego", "Amara", "Jonas", "Mei", "Pablo", "Nadia", "Oscar" };
        public static readonly string[] Nations = { "GB", "CN", "JP", "DE", "ES", "BR", "FR", "IT", "US", "NL" };

        static Catalog()
        {
            AddEquip(101, "TXT_30101", HomeType.Home, FacadePart.JERSEY, Rarity.COMMON, 0, "mesh_clothupmale|mesh_clothupfemale", "cloth_lv1");
            AddEquip(102, "TXT_30102", HomeType.Home, FacadePart.SHIRTS, Rarity.COMMON, 0, "mesh_clothdownmale|mesh_clothdownfemale", "cloth_lv1");
            AddEquip(103, "TXT_30103", HomeType.Home, FacadePart.BOOTS, Rarity.COMMON, 0, "mesh_bootmale|mesh_bootfemale", "boot_lv1");
            AddEquip(GuideJersey, "TXT_31112", HomeType.Home, FacadePart.JERSEY, Rarity.RARE, 0, "mesh_clothupmale|mesh_clothupfemale", "cloth_lv5");
            AddEquip(105, "TXT_30105", HomeType.Home, FacadePart.ARMBAND, Rarity.BASIC, 0, "mesh_captainmale|mesh_captainfemale", "captain_lv0");
            AddEquip(104, "TXT_30104", HomeType.Home, FacadePart.ARMBAND, Rarity.RARE, 1, "mesh_captainmale|mesh_captainfemale", "captain_lv1");
            AddEquip(111, "TXT_30111", HomeType.Visit, FacadePart.JERSEY, Rarity.COMMON, 0, "mesh_clothupmale|mesh_clothupfemale", "cloth_lv2");
            AddEquip(112, "TXT_30112", HomeType.Visit, FacadePart.SHIRTS, Rarity.COMMON, 0, "mesh_clothdownmale|mesh_clothdownfemale", "cloth_lv2");
            AddEquip(113, "TXT_30113", HomeType.Visit, FacadePart.BOOTS, Rarity.COMMON, 0, "mesh_bootmale|mesh_bootfemale", "boot_lv2");
            AddEquip(114, "TXT_30114", HomeType.Visit, FacadePart.BOOTS, Rarity.EPIC, 3, "mesh_bootmale|mesh_bootfemale", "boot_lv3");
            AddEquip(ClassicKit, "TXT_30121", HomeType.Home, FacadePart.CUSTOME, Rarity.RARE, 0, null, "cloth_lv3");
            AddEquip(122, "TXT_30122", HomeType.Home, FacadePart.CUSTOME, Rarity.EPIC, 2, null, "cloth_lv4");
            AddEquip(ClassicBall, "TXT_30201", HomeType.Home, FacadePart.BALL, Rarity.BASIC, 0, "ball", "ball00", true);
            AddEquip(HeavyBall, "TXT_30202", HomeType.Home, FacadePart.BALL, Rarity.COMMON, 101, "ball", "ball01");
            // Balls a new player does not own, for sale in a match: one at 5 x 2 diamonds, one at 5 x 30.
            AddEquip(GoldenBall, "TXT_30203", HomeType.Home, FacadePart.BALL, Rarity.COMMON, 0, "ball", "ball02", price: 2);
            AddEquip(StarBall, "TXT_30204", HomeType.Home, FacadePart.BALL, Rarity.RARE, 0, "ball", "ball03", price: 30);
            AddEquip(BasicGloves, "TXT_30211", HomeType.Visit, FacadePart.GLOVES, Rarity.BASIC, 0, "mesh_handmale|mesh_handfemale", "glove00", true);
            AddEquip(StickyGloves, "TXT_30212", HomeType.Visit, FacadePart.GLOVES, Rarity.COMMON, 102, "mesh_handmale|mesh_handfemale", "glove01");

            // Base facades: one default of each face part, for either gender.
            AddBaseFacade(2001, FacadePart.SKIN_COLOR, "mesh_bodymale_neck;mesh_bodymale_arm;mesh_bodymale_leg;mesh_headmale|mesh_bodyfemale_neck;mesh_bodyfemale_arm;mesh_bodyfemale_leg;mesh_headfemale", "skin00");
            AddBaseFacade(2002, FacadePart.HAIR_DECORATE, "mesh_hair00", "hair00");
            AddBaseFacade(2003, FacadePart.HAIR_DECORATE, "mesh_hair00", "hair02");
            AddBaseFacade(2004, FacadePart.EYES, "", "eye25");
            AddBaseFacade(2005, FacadePart.EYES_DECORATE, "mesh_eyeglass00", "eyeglasses00");
            AddBaseFacade(2006, FacadePart.MOUTH, "", "mouth12");
            AddBaseFacade(2007, FacadePart.BEARD, "mesh_beard00", "beard00");
            AddBaseFacade(2008, FacadePart.FACE_TATTOO, "", "facemisc04");

            AddChest(WoodenChest, "TXT_CHEST_WOODEN", ChestType.Normal, ChestQuality.Blue, 15 * 60, "Icon_Chest01", 1);
            AddChest(SilverChest, "TXT_CHEST_SILVER", ChestType.Normal, ChestQuality.Green, 60 * 60, "Icon_Chest02", 2);
            AddChest(GoldChest, "TXT_CHEST_GOLD", ChestType.Normal, ChestQuality.Purple, 3 * 60 * 60, "Icon_Chest03", 4);
            AddChest(MagicChest, "TXT_CHEST_MAGIC", ChestType.Normal, ChestQuality.Gold, 8 * 60 * 60, "Icon_Chest04", 8);
            // A free chest's UnlockTime is the wait before the next one is given.
            AddChest(FreeChest, "TXT_CHEST_FREE", ChestType.Free, ChestQuality.Blue, 15 * 60, "Icon_ChestFree", 1);
            AddChest(LeagueChest, "TXT_CHEST_LEAGUE", ChestType.League, ChestQuality.Purple, 0, "Icon_ChestLeague", 3);
            AddChest(GuideChest, "TXT_CHEST_GUIDE", ChestType.Guide, ChestQuality.Blue, 10, "Icon_Chest01", 1);
        }

        // Ranks 1..maxRank (the rarity's number) each get a row; every rank adds to the part's main stats. The name is a
        // text key of DataDesign/MTF.csv, as the client's Equipment.name looks it up.
        static void AddEquip(uint id, string name, HomeType type, FacadePart part, Rarity rarity, int abilityId, string model, string texture, bool unlimited = false, float price = 2)
        {
            var data = new EquipData
            {
                EquipId = id,
                Name = name,
                Type = type,
                Part = (uint)part,
                Rarity = (int)rarity,
                IsUnlimited = unlimited,
                Description = name,
                StadiumLv = 1,
                AbilityId = abilityId,
                SortValue = (int)id,
                Price = unlimited ? 0 : price,
                BallWeight = part == FacadePart.BALL ? 430 : 0,
                ItemSize = 1
            };
            int step = rarity == Rarity.EPIC ? 4 : rarity == Rarity.RARE ? 3 : 2;
            for (int rank = 1; rank <= (int)rarity; rank++)
            {
                int v = step * rank;
                var attr = new EquipAttribute { EquipId = id, Rank = rank, CardCost = 2 * rank, CoinCost = 100 * rank };
                switch (part)
                {
                    case FacadePart.JERSEY: attr.Power = v; attr.Endurance = v; break;
                    case FacadePart.SHIRTS: attr.Accuracy = v; attr.SideStep = v; break;
                    case FacadePart.BOOTS: attr.Power = v; attr.LeftCurl = v; attr.RightCurl = v; break;
                    case FacadePart.ARMBAND: attr.InitialPassion = v; attr.PassionIncrease = v; break;
                    case FacadePart.CUSTOME: attr.Reaction = v; attr.Diving = v; attr.Elevation = v; break;
                    default: attr.BallHolding = v; break;
                }
                data.EquipAttribute.Add(attr);
            }
            Equips.Add(data);

            if (part == FacadePart.CUSTOME)
            {
                // A kit dresses the whole body, skin included, as the robot's default set in EntityGenerator does.
                AddFacade(id, FacadePart.JERSEY, "mesh_clothupmale|mesh_clothupfemale", texture, false);
                AddFacade(id, FacadePart.SHIRTS, "mesh_clothdownmale|mesh_clothdownfemale", texture, false);
                AddFacade(id, FacadePart.BOOTS, "mesh_bootmale|mesh_bootfemale", "boot_lv2", false);
                AddFacade(id, FacadePart.SKIN_COLOR, "mesh_bodymale_neck;mesh_bodymale_arm;mesh_bodymale_leg;mesh_headmale|mesh_bodyfemale_neck;mesh_bodyfemale_arm;mesh_bodyfemale_leg;mesh_headfemale", "skin00", false);
                AddFacade(id, FacadePart.HAIR_DECORATE, "mesh_hair00", "hair02", false);
                AddFacade(id, FacadePart.EYES, "", "eye25", false);
                AddFacade(id, FacadePart.MOUTH, "", "mouth12", false);
                AddFacade(id, FacadePart.FACE_TATTOO, "", "facemisc04", false);
            }
            else
            {
                AddFacade(id, part, model, texture, false);
            }
        }

        static void AddBaseFacade(uint id, FacadePart part, string model, string texture)
        {
            AddFacade(id, part, model, texture, true);
        }

        static void AddFacade(uint id, FacadePart part, string model, string texture, bool isDefault)
        {
            Facades.Add(new SelveNo.Facade
            {
                Id = id,
                Part = (uint)part,
                Icon = "Icon_" + id,
                ModelNum = model ?? "",
                TextureNum = texture,
                Material = "",
                Gender = SelveNo.Facade.Types.Gender.Common,
                IsDefault = isDefault
            });
        }

        // The name is a text key (ChestManager.getChestName looks it up in the client's MTF table). One drop row for each
        // stadium level; better chests hold more cards, coins and guaranteed rarities.
        static void AddChest(uint id, string name, ChestType type, ChestQuality quality, long unlockTime, string icon, int worth)
        {
            var chest = new Chest { Id = id, Name = name, Type = type, Quality = quality, UnlockTime = unlockTime, Icon = icon, Model = "" };
            for (int lv = 1; lv <= 11; lv++)
            {
                chest.Drops.Add(new ChestDrop
                {
                    ChestId = id,
                    Level = lv,
                    Price = 10 * worth * lv,
                    CardCount = worth * (4 + lv),
                    CommonGarentee = worth * 2,
                    RareGarentee = worth >= 2 ? worth / 2 : 0,
                    EpicGarentee = worth >= 4 ? worth / 4 : 0
                });
            }
            Chests.Add(chest);
        }

        public static EquipData Equip(uint id)
        {
            return Equips.FirstOrDefault(e => e.EquipId == id);
        }

        public static Chest ChestById(uint id)
        {
            return Chests.FirstOrDefault(c => c.Id == id);
        }

        public static FacadePart PartOf(uint equipId)
        {
            return (FacadePart)Equip(equipId).Part;
        }

        // The attribute row a rank reads, as EquipManager.GetAttribute does: ranks 0 and 1 read row 0.
        public static EquipAttribute AttributeAt(uint equipId, int rank)
        {
            var rows = Equip(equipId).EquipAttribute;
            return rows[Math.Max(rank, 1) - 1];
        }

        // Coins for one surplus card, by rarity (AllEquipDataMsg's *Frag2Coin).
        public static int Frag2Coin(uint equipId)
        {
            switch ((Rarity)Equip(equipId).Rarity)
            {
                case Rarity.EPIC: return 20;
                case Rarity.RARE: return 10;
                default: return 5;
            }
        }

        public static StadiumItem Stadium(uint id)
        {
            return Stadiums.First(s => s.Id == id);
        }

        // The highest stadium whose fans requirement the player meets.
        public static uint MaxStadium(uint fans)
        {
            return Stadiums.Where(s => s.FansRequirement <= fans).Max(s => s.Id);
        }

        public static LeagueRow League(int id)
        {
            return Leagues.First(l => l.Id == id);
        }

        public static string[] CsvRows(string table)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "DataDesign", table + ".csv");
            return File.ReadAllLines(path).Skip(1).Where(l => l.Trim().Length > 0).ToArray();
        }

        static List<StadiumItem> ReadStadiums()
        {
            var list = new List<StadiumItem>();
            foreach (var line in CsvRows("Stadiums"))
            {
                string[] c = line.Split(',');
                var item = new StadiumItem
                {
                    Id = uint.Parse(c[0]),
                    Name = c[1],
                    FansRequirement = uint.Parse(c[2]),
                    FansWinRatio = float.Parse(c[3], System.Globalization.CultureInfo.InvariantCulture),
                    WinLossRatio = float.Parse(c[4], System.Globalization.CultureInfo.InvariantCulture),
                    MaxFansAvaliable = uint.Parse(c[5]),
                    EntryFees = uint.Parse(c[6]),
                    Awards = uint.Parse(c[7]),
                    MinRobotLv = uint.Parse(c[9]),
                    MaxRobotLv = uint.Parse(c[10]),
                    ReactionNeeded = uint.Parse(c[11]),
                    EnduranceNeeded = uint.Parse(c[12]),
                    FansWinNum = uint.Parse(c[13])
                };
                item.KickSpotList.AddRange(c[8].Split(';').Select(uint.Parse));
                list.Add(item);
            }
            return list;
        }

        static List<LeagueRow> ReadLeagues()
        {
            var list = new List<LeagueRow>();
            foreach (var line in CsvRows("League"))
            {
                string[] c = line.Split(',');
                list.Add(new LeagueRow
                {
                    Id = int.Parse(c[0]),
                    Name = c[1],
                    MaxPlayer = int.Parse(c[2]),
                    UpPos = int.Parse(c[3]),
                    DownPos = int.Parse(c[4]),
                    RewardBenefit = float.Parse(c[5], System.Globalization.CultureInfo.InvariantCulture),
                    MinFans = uint.Parse(c[10]),
                    Icon = c[12]
                });
            }
            return list;
        }
    }
}
