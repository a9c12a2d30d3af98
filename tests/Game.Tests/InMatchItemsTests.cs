using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using echoserver.Tool;
using GameServer;
using Google.Protobuf;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// In a match: the item panel (SelectItemPanel, SelectItemsShow, CanSelectItemButton) picks and buys balls and gloves
// through ItemSelecter and EquipManager; GW_Emotion sends emojis and shows the bubbles.
[Collection("PlayerLoop")]
public class InMatchItemsTests : EquipmentFixture
{
    // A new player's first shot: the panel shows the worn Classic Ball; the popup lists the other balls, the unowned
    // ones with their price. The Star Ball costs more diamonds than the player has and the tap does nothing; the
    // Golden Ball is bought and, once the server echoes the choice, picked (the popup then lists the Classic Ball
    // instead), where a tap picks the Classic Ball back. An emoji shows the player's own bubble.
    [Fact]
    public void APlayerBuysAndPicksABallThenSendsAnEmoji()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string output = session.Run("wait 5", "type NameFiled Tester", "click EnsureButton", "wait 4",
                "click ConfirmButton", "click MatchButton", "wait 2", "click Enter", "wait 12", "screen",
                "click SelectedButton", "click CanSelecteItem(Clone)#3", "wait 1", "screen",
                "click CanSelecteItem(Clone)#2", "wait 1", "screen",
                "click SelectedButton", "wait 1", "click EmotionBtn", "click Emotext2", "screen",
                "click CanSelecteItem(Clone)", "wait 1", "screen");
            var stages = output.Split(new[] { "OppUserName" }, System.StringSplitOptions.None);

            Assert.Equal(6, stages.Length);
            Assert.Contains("SelectItemPanel/SelectedItem/CountText  \"∞\"", stages[1]);
            Assert.Contains("CanSelecteItem(Clone)/NameText  \"Heavy Ball\"", stages[2]);
            Assert.Contains("CanSelecteItem(Clone)/NameText#3  \"Star Ball\"", stages[2]);
            Assert.Contains("MaskImage/DiamondCostText#2  \"150\"", stages[2]);
            Assert.Contains("MaskImage/DiamondCostText  \"10\"", stages[2]);
            Assert.DoesNotContain("SelectItemsShow", stages[3]);
            Assert.Contains("SelectItemPanel/SelectedItem/CountText  \"5\"", stages[3]);
            Assert.Contains("CanSelecteItem(Clone)/NameText  \"Classic Ball\"", stages[4]);
            Assert.DoesNotContain("Golden Ball", stages[4]);
            Assert.Contains("GW_Emotion(Clone)/MyExpressEmoTextBG/MyExpressEmoText  [image Emotext2]", stages[4]);
            Assert.DoesNotContain("SelectItemsShow", stages[5]);
            Assert.Contains("SelectItemPanel/SelectedItem/CountText  \"∞\"", stages[5]);
        }
    }

    // A new player's equipment as the server stand-in pushes it, with the match shop's first slot (5 items at the
    // item's price), taken in by a fresh EquipManager.
    static void NewPlayer(uint diamonds)
    {
        var account = Account.Register("items-test-" + System.Guid.NewGuid().ToString("N"), "Tester", "male", "Icon_AvatarMale1");
        typeof(EquipManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        EquipManager.inited = false;
        var data = account.Data();
        data.Diamond = diamonds;
        Singleton<DataCenter>.Instance.MyPlayerMsg = new LoadProfileMsg { BasicData = data };
        var push = new AllEquipDataMsg
        {
            Facede = { Catalog.Facades },
            EquipDatas = { Catalog.Equips },
            OwnerEquips = { account.Equips.Values.Select(e => e.Clone()) },
            UsingBaseFacade = account.Face.Clone(),
            ItemShopCount1 = 5,
            ItemShopPriceRatio1 = 1
        };
        typeof(EquipManager).GetMethod("HandleAllEquipDataMsg", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(EquipManager.Instance, new object[] { push });
    }

    static CanSelectItemButton Row(uint itemId)
    {
        var row = Object.Instantiate(Resources.Load<GameObject>(SelectItemsShow.VC_ITEM_PREFAB_PATH)).GetComponent<CanSelectItemButton>();
        row.SetItem(EquipManager.Instance.GetEquipment(itemId), id => { });
        return row;
    }

    static string Text(Component row, string name)
    {
        return row.transform.FindChildRecursive(name).GetComponent<Text>().text;
    }

    // The messages the client sent, up to the marker sent after them.
    static List<IMessage> SentUntilMarker(TcpClient link)
    {
        NetClient.Instance.Send(new LoadSkillMsg());
        var reader = new BinaryReader(link.GetStream());
        link.ReceiveTimeout = 5000;
        var sent = new List<IMessage>();
        while (true)
        {
            int length = reader.ReadInt16();
            short id = reader.ReadInt16();
            byte[] body = reader.ReadBytes(length - 2);
            if (id == MessageMetaInfoPool.Instance.GetMessageCode(typeof(LoadSkillMsg))) return sent;
            if (id == MessageMetaInfoPool.Instance.GetMessageCode(typeof(ShopItemMsg))) sent.Add(ShopItemMsg.Parser.ParseFrom(body));
        }
    }

    // The harmless mistake: with 100 diamonds the Star Ball's 5 for 150 shows its price and a tap asks for nothing;
    // the Golden Ball's 5 for 10 is asked for once, from slot 1, however often it is tapped before the reply.
    [Fact]
    public void AnItemShortOfDiamondsIsRefusedAndOneWithinThemIsAskedForOnce()
    {
        NewPlayer(100);
        var star = Row(Catalog.StarBall);
        var golden = Row(Catalog.GoldenBall);
        Assert.Equal("150", Text(star, "DiamondCostText"));
        Assert.Equal("x5", Text(star, "ShopCountText"));
        Assert.Equal("10", Text(golden, "DiamondCostText"));

        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        try
        {
            NetClient.Instance.ConnectAsync("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
            using (var link = server.AcceptTcpClient())
            {
                System.Threading.Thread.Sleep(200);
                star.GetComponent<Button>().onClick.Invoke();
                Assert.Empty(SentUntilMarker(link));

                golden.GetComponent<Button>().onClick.Invoke();
                golden.GetComponent<Button>().onClick.Invoke();
                var asked = SentUntilMarker(link).Cast<ShopItemMsg>().ToList();
                Assert.Single(asked);
                Assert.Equal(Catalog.GoldenBall, asked[0].ItemId);
                Assert.Equal(1, asked[0].Pos);
            }
        }
        finally
        {
            NetClient.Instance.Close();
            server.Stop();
            Object.Destroy(star.gameObject);
            Object.Destroy(golden.gameObject);
            PlayerLoop.RunFrame();
            lock (MessageDispatcher.Instance.messsages)
            {
                MessageDispatcher.Instance.messsages.Clear();
            }
        }
    }

    // The server's count replaces the item's own after a turn; when the worn item runs out, the part's default item
    // is worn instead. A bought item's reply sets its count.
    [Fact]
    public void UsedAndBoughtItemsTakeTheServersCount()
    {
        NewPlayer(100);
        var heavy = EquipManager.Instance.GetEquipment(Catalog.HeavyBall);
        var classic = EquipManager.Instance.GetEquipment(Catalog.ClassicBall);
        heavy.isEquiping = true;
        classic.isEquiping = false;

        EquipManager.Instance.ReciveMessage(new CostedItemMsg { EquipId = Catalog.HeavyBall, Count = 4, Succeeded = true, DefaultItemId = Catalog.ClassicBall });
        Assert.Equal(4, heavy.fragmentCount);
        Assert.True(heavy.isEquiping);

        EquipManager.Instance.ReciveMessage(new CostedItemMsg { EquipId = Catalog.HeavyBall, Count = 0, Succeeded = true, DefaultItemId = Catalog.ClassicBall });
        Assert.False(heavy.isEquiping);
        Assert.True(classic.isEquiping);

        EquipManager.Instance.ReciveMessage(new GainedEquipContentMsg { EquipId = Catalog.GoldenBall, FragmentCount = 5, GainedCount = 5, Succeeded = true });
        Assert.Equal(5, EquipManager.Instance.GetEquipment(Catalog.GoldenBall).fragmentCount);
        EquipManager.Instance.ReciveMessage(new GainedEquipContentMsg { EquipId = Catalog.StarBall, Succeeded = false });
        Assert.Equal(0, EquipManager.Instance.GetEquipment(Catalog.StarBall).fragmentCount);
        lock (MessageDispatcher.Instance.messsages)
        {
            MessageDispatcher.Instance.messsages.Clear();
        }
    }
}
