using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using GameServer;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Equipment and appearance: EquipManager mirrors what the server confirms, the cards show it, EquipRedTip keeps the
// "new" marks.
[Collection("PlayerLoop")]
public class EquipmentTests : EquipmentFixture
{
    const uint HomeJersey = 101, ProJersey = Catalog.GuideJersey, CaptainArmband = 104;

    // A new player's equipment as the server stand-in pushes it after the profile, taken in by a fresh EquipManager
    // (its handler by reflection: the message's own case also shows the player's model in the menu's scene).
    static Account NewPlayer()
    {
        var account = Account.Register("equipment-test-" + System.Guid.NewGuid().ToString("N"), "Tester", "male", "Icon_AvatarMale1");
        typeof(EquipManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        typeof(EquipRedTip).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        EquipManager.inited = false;
        Singleton<DataCenter>.Instance.MyPlayerMsg = new LoadProfileMsg { BasicData = account.Data() };
        // The avatar is made before the equipment comes, as the load screen does; the handlers rebuild it.
        EntityGenerator.Instance.MyPlayer(HomeType.Home, true, true);
        var push = new AllEquipDataMsg
        {
            Facede = { Catalog.Facades },
            EquipDatas = { Catalog.Equips },
            OwnerEquips = { account.Equips.Values.Select(e => e.Clone()) },
            UsingBaseFacade = account.Face.Clone()
        };
        typeof(EquipManager).GetMethod("HandleAllEquipDataMsg", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(EquipManager.Instance, new object[] { push });
        return account;
    }

    // A new player opens Equip: the guide walks them to the Pro Jersey and its Replace, which raises the totals; then
    // its Upgrade spends cards and coins. Closed and opened again, the screen shows no guide.
    [Fact]
    public void ANewPlayerIsGuidedToReplaceThenUpgradesThePiece()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string output = session.Run("wait 5", "type NameFiled Tester", "click ManBtn1", "click EnsureButton", "wait 4",
                "click EquipButton", "wait 1", "screen", "click ConfirmButton", "click VC_Equip(Clone)#2", "wait 1", "screen",
                "click ConfirmButton", "click ReplaceEquipButton", "wait 2", "screen",
                "click VC_Equip(Clone)#2", "click SingleEquipAttributeShow/BaseEquip/UpgradeButton", "wait 6", "screen",
                "click PlayerShowView/CloseButton", "wait 1", "click EquipButton", "wait 1", "screen");
            var power = Regex.Matches(output, "VC_PlayerAttributes/VC_Attribute\\(Clone\\)/Value  \"(\\d+)\"").Cast<System.Text.RegularExpressions.Match>()
                .Select(m => int.Parse(m.Groups[1].Value)).ToList();
            var stages = output.Split(new[] { "PlayerShowView/CloseButton  [button]" }, System.StringSplitOptions.None);

            Assert.Equal(6, stages.Length);
            Assert.Contains("PromptBox(Clone)/ContentText  \"Tap the new item to see its attributes.\"", stages[1]);
            Assert.Contains("ContrastEquipAttributeShow/REquip/EquipNameText  \"Pro Jersey\"", stages[2]);
            Assert.Contains("PromptBox(Clone)/ContentText  \"Tap Replace to wear it.\"", stages[2]);
            Assert.Contains("SingleEquipAttributeShow/BaseEquip/EquipNameText  \"Pro Jersey\"", stages[4]);
            Assert.Contains("EquipUpgrade/Equip/EquipRankText  \"2\"", stages[4]);
            Assert.Contains("CoinAndDiamondPanel/CoinCount  \"4900\"", stages[4]);
            Assert.DoesNotContain("PromptBox", stages[5]);
            // The first label is Power, one a screen: the guide's replace and the upgrade each raise it.
            Assert.True(power.Count == 5 && power[1] < power[2] && power[2] < power[3] && power[3] == power[4], string.Join(",", power));
        }
    }

    static int HomePower()
    {
        EquipManager.Instance.FinalAttributes(HomeType.Home);
        return EquipManager.Instance.finalAttr.power;
    }

    // The rank is one more each time and the cards drop by the cost the reply names; the home totals follow the
    // worn jersey's new row. A refused reply (the server could not be paid) leaves everything as it was.
    [Fact]
    public void AnUpgradeRaisesRankCardsAndTotalsAndARefusedOneChangesNothing()
    {
        NewPlayer();
        var jersey = EquipManager.Instance.GetEquipment(HomeJersey);
        int power = HomePower();
        int gain = Catalog.AttributeAt(HomeJersey, 2).Power - Catalog.AttributeAt(HomeJersey, 1).Power;

        EquipManager.Instance.ReciveMessage(new UpgradeEquipMsg { EquipId = HomeJersey, CostFragmentCount = 2, Failed = true });
        Assert.Equal(1, jersey.rank);
        Assert.Equal(5, jersey.fragmentCount);
        Assert.Equal(power, HomePower());

        EquipManager.Instance.ReciveMessage(new UpgradeEquipMsg { EquipId = HomeJersey, CostFragmentCount = 2 });
        Assert.Equal(2, jersey.rank);
        Assert.Equal(3, jersey.fragmentCount);
        Assert.Equal(power + gain, HomePower());
        Assert.False(jersey.canUpgrade);
    }

    // The harmless mistake, where the card checks it: with no more coins than the upgrade costs, the cost shows red
    // (the button stays, and the server refuses); with more, it shows white.
    [Fact]
    public void TheUpgradeCostShowsRedWhenTheCoinsDoNotCoverIt()
    {
        NewPlayer();
        var data = Singleton<DataCenter>.Instance;
        int stadium = data.MaxStaNum;
        var view = Resources.Load<GameObject>("UIPrefab/Views/PlayerShowView");
        var card = Object.Instantiate(view.transform.Find("SingleEquipAttributeShow/BaseEquip").gameObject).GetComponent<VC_EquipPanelIcon>();
        try
        {
            data.MaxStaNum = 1;
            var cost = card.transform.FindChildRecursive("CoinCostText").GetComponent<Text>();

            data.MyPlayerMsg = new LoadProfileMsg { BasicData = new PlayerData { CoinCount = 100 } };
            card.SetParams(HomeJersey);
            Assert.Equal("100", cost.text);
            Assert.Equal(Color.red, cost.color);
            Assert.True(card.transform.FindChildRecursive("UpgradeButton").gameObject.activeSelf);

            data.MyPlayerMsg = new LoadProfileMsg { BasicData = new PlayerData { CoinCount = 5000 } };
            card.SetParams(HomeJersey);
            Assert.Equal(Color.white, cost.color);
        }
        finally
        {
            data.MaxStaNum = stadium;
            Object.Destroy(card.gameObject);
            PlayerLoop.RunFrame();
        }
    }

    // Replacing wears the new piece and takes off the old one of its part; the totals are the new piece's.
    [Fact]
    public void AReplaceChangesWhatIsWornAndTheTotals()
    {
        NewPlayer();
        int power = HomePower();

        EquipManager.Instance.ReciveMessage(new ReplaceEquipMsg { SourceEquipId = ProJersey, ReplacedEquipId = HomeJersey });

        Assert.True(EquipManager.Instance.GetEquipment(ProJersey).isEquiping);
        Assert.False(EquipManager.Instance.GetEquipment(HomeJersey).isEquiping);
        Assert.Same(EquipManager.Instance.GetEquipment(ProJersey), EquipManager.Instance.GetEquipmentAsPart(FacadePart.JERSEY, HomeType.Home));
        Assert.Equal(power - Catalog.AttributeAt(HomeJersey, 1).Power + Catalog.AttributeAt(ProJersey, 1).Power, HomePower());
    }

    // An opponent who wears a kit, as the server stand-in's robots do, is built in the kit and not in the pieces beside it.
    [Fact]
    public void AnOpponentInAKitIsBuiltInTheKit()
    {
        NewPlayer();
        var worn = Catalog.StartWorn.Select(id => new EquipingData { id = id, rank = 1 }).ToList();
        var model = EntityGenerator.Instance.OppPlayer(worn, null, HomeType.Home, true);
        var textures = model.GetComponentsInChildren<SkinnedMeshRenderer>(true).SelectMany(r => r.materials).Select(m => m.mainTexture?.name).ToList();
        Assert.Contains("cloth_lv3", textures);
        Assert.DoesNotContain("cloth_lv1", textures);
    }

    // A base facade reply sets that part's facade, which the appearance panel then shows as the one in use.
    [Fact]
    public void AFacadeReplaceSetsThePartsFacade()
    {
        NewPlayer();
        Assert.True(EquipManager.Instance.IsUsingFacade(2002));

        EquipManager.Instance.ReciveMessage(new ReplaceBaseFacadeMsg { Part = (uint)FacadePart.HAIR_DECORATE, ReplacedId = 2003 });

        Assert.Equal(2003u, EquipManager.Instance.GetUsingBaseFacade(FacadePart.HAIR_DECORATE));
        Assert.True(EquipManager.Instance.IsUsingFacade(2003));
        Assert.False(EquipManager.Instance.IsUsingFacade(2002));
    }

    // New equipment gained (here from a chest's cards) is marked new in RedTip.txt and on its tab and part; seeing it
    // clears the mark, in the file too, so a restart does not bring it back.
    [Fact]
    public void NewEquipmentIsMarkedInRedTipUntilSeen()
    {
        var account = NewPlayer();
        string file = Application.persistentDataPath + "/RedTip.txt";
        EquipRedTip.Instance.Clear();

        EquipManager.Instance.ReciveMessage(Shop.Gained(new[] { account.GainEquip(CaptainArmband, 2), account.GainEquip(HomeJersey, 2) }));

        Assert.Equal("104", File.ReadAllText(file));
        Assert.True(EquipRedTip.Instance.HaveNewEquip(HomeType.Home, FacadePart.ARMBAND));
        Assert.False(EquipRedTip.Instance.HaveNewEquip(HomeType.Home, FacadePart.JERSEY));
        Assert.False(EquipRedTip.Instance.HaveNewEquip(HomeType.Visit));
        Assert.Equal(1, EquipManager.Instance.GetEquipment(CaptainArmband).rank);

        EquipRedTip.Instance.ClickedEquip(CaptainArmband);
        typeof(EquipRedTip).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Assert.False(EquipRedTip.Instance.HaveNewEquip());
        Assert.Equal("", File.ReadAllText(file));
    }
}
