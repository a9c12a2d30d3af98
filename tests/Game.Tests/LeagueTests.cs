using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Google.Protobuf;
using SelveNo;
using Xunit;

// The league, its weekly settlement and the global ranking: the ranking views, DataCenter's league messages and the
// server stand-in's group.
[Collection("PlayerLoop")]
public class LeagueTests
{
    // The ranking button shows the player's league and group with its promotion zone and the first-visit intro; the
    // global tab lists the players once each, with the player's own row; the L key's settlement opens the week's results.
    [Fact]
    public void RankingShowsTheGroupAndTheGlobalListAndTheSettlementOpensTheWeekResults()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string output = session.Run("wait 5", "type NameFiled Leo", "click EnsureButton", "wait 4",
                "click RankingButton", "wait 1", "screen", "click JoinConfirmButton", "click ConfirmButton", "click ConfirmButton",
                "click GlobleRankingBtn", "wait 2", "screen", "click Back", "wait 1", "key L", "wait 1", "screen");
            Assert.Contains("VC_League/LeagueNameText  \"Bronze\"", output);
            Assert.Contains("QualificationZoneUp(Clone)/QZUpText  \"Promotion zone\"", output);
            Assert.Matches("LeaguePlayerItem\\d+/PlayerName  \"Leo\"", output);
            Assert.Contains("VC_League/JoinConfirmButton  [button]", output);
            Assert.Contains("LeaguePlayerItem1/RewardImg  [image Icon_ChestLeague]", output);
            Assert.Contains("VC_GlobalRanking/Content/1/Name  \"Christina\"", output);
            Assert.Contains("VC_GlobalRanking/Content/1/Country  [image United Kingdom]", output);
            Assert.Contains("VC_GlobalRanking/Content/13/Name  \"Leo\"", output);
            Assert.Contains("BottomMyPlayer/RankIndex  \"13\"", output);
            Assert.DoesNotContain("Content/1/Name#2", output);
            Assert.Contains("VC_WeekLeagueRexultView1/Title  \"Week results\"", output);
            Assert.Contains("VC_WeekLeagueRexultView1/LeagueLevelText  \"Bronze\"", output);
        }
    }

    // A changed place after a match flags the league result view and keeps the standings it moves from; a group
    // with the same place flags nothing.
    [Fact]
    public void APlaceChangedByAMatchFlagsTheResultAndKeepsTheOldStandings()
    {
        var center = Singleton<DataCenter>.Instance;
        try
        {
            center.ReciveMessage(Group(5, "Ann", "Bob", "Leo"));
            center.ReciveMessage(new LeagueGroupChangedMsg { Group = Group(5, "Ann", "Bob", "Leo") });
            Assert.False(center.isRankPlaced);

            center.ReciveMessage(new LeagueGroupChangedMsg { Group = Group(2, "Leo", "Ann", "Bob") });
            Assert.True(center.isRankPlaced);
            Assert.True(center.isPlayRankPlacedAni);
            Assert.Equal(5, center.playerRank);
            Assert.Equal(2, center.playerLaterRank);
            Assert.Equal("Ann", center.oldLeagueGroupDataList[0].nickname);
            Assert.Equal("Leo", center.leagueGroupDataList[0].nickname);
        }
        finally
        {
            center.isRankPlaced = center.isPlayRankPlacedAni = false;
            center.playerRank = center.playerLaterRank = center.playerLeagueLevel = 0;
            center.leagueGroupDataList.Clear();
            center.oldLeagueGroupDataList.Clear();
        }
    }

    // The settlement makes the new league current and flags the week's results; the reward chest is the league
    // config's for that league and place, and none outside its places.
    [Fact]
    public void TheSettlementMakesTheNewLeagueCurrentAndTheRewardComesFromTheLeagueConfig()
    {
        var center = Singleton<DataCenter>.Instance;
        var configs = new LeagueConfigsMsg();
        for (uint lv = 1; lv <= 2; lv++)
        {
            var league = new LeagueData { LeagueLv = lv, Name = "TXT_2000" + lv, PerGroupMaxCount = 10, PerGroupUpPos = 3 };
            league.Rewards.Add(new LeagueRewardData { StartPos = 1, EndPos = 3, ChestId = 60 + lv, ChestLv = (int)lv });
            configs.Configs.Add(league);
        }
        try
        {
            center.ReciveMessage(configs);
            center.ReciveMessage(new LeagueSettledMsg { Succeeded = true, Group = new LeagueGroupMsg { LeagueLv = 2, LastLeagueLv = 1, LastPlace = 3 } });

            Assert.True(center.isRecieveLeagueSettled);
            Assert.Equal(2, center.playerLeagueLevel);
            Assert.Equal(1, center.lastLeagueLv);
            Assert.Equal(3, center.playerRank);
            Assert.Equal(61u, center.GetRewardId(center.lastLeagueLv, center.lastRank));
            Assert.Equal(62u, center.GetRewardId(2, 1));
            Assert.Equal(0u, center.GetRewardId(1, 4));
        }
        finally
        {
            center.isRecieveLeagueSettled = false;
            center.playerRank = center.playerLeagueLevel = center.currentLeagueLv = center.lastLeagueLv = center.lastRank = 0;
            center.leagueInfoList.Clear();
            center.rewardInfoList.Clear();
        }
    }

    // Country codes name their countries from DataDesign/GeoLite2-Country-Locations-en; an unknown or missing code
    // has none (the views then show the "other" flag).
    [Fact]
    public void CountryCodesNameTheirCountries()
    {
        Assert.Equal("United Kingdom", CountryInfo.Instance().GetCountry("GB"));
        Assert.Equal("Japan", CountryInfo.Instance().GetCountry("JP"));
        Assert.Null(CountryInfo.Instance().GetCountry("ZZ"));
        Assert.Null(CountryInfo.Instance().GetCountry(null));
    }

    // The server stand-in: after a match that moves the player, the group the client asks for comes as the changed
    // group, once; asked again, it is the plain group.
    [Fact]
    public void AfterAMatchThatMovesThePlayerTheServerAnswersWithTheChangedGroup()
    {
        var server = new GameServer.Server();
        server.Start(0, 0);
        var replies = new BlockingCollection<IMessage>();
        var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            socket.Connect(IPAddress.Loopback, server.GamePort);
            var link = new GameServer.Link(socket) { Handler = replies.Add };
            link.Run();
            string token = "league-test-" + Guid.NewGuid().ToString("N");
            link.Send(new LoginMsg { Type = "guest", DeviceToken = token, Nickname = "Leo", Gender = "male", HeadIcon = "Icon_AvatarMale1" });
            Next<LoginMsg>(replies);
            lock (GameServer.Server.Sync)
            {
                // Everyone else in the group has 5 fans: the new player, with none, is last.
                GameServer.Account.Find(token).LeagueGroup.ForEach(p => p.Fans = 5);
            }
            link.Send(new LeagueGroupMsg());
            Assert.Equal(10, Next<LeagueGroupMsg>(replies).CurrentPlace);

            link.Send(new ChallengeMsg());
            Next<StartGameMsg>(replies);
            link.Send(new PlayerIntroFinishedMsg());
            // The player scores every shot and the robot misses every one, until the match is decided.
            while (true)
            {
                var turn = Next<IMessage>(replies, m => m is StartShootingMsg || m is StartKeepingMsg || m is YouWinMsg);
                if (turn is YouWinMsg)
                {
                    break;
                }
                if (turn is StartShootingMsg) link.Send(new ShootingResultMsg { IsGoal = true });
                else link.Send(new KeepingResultMsg { IsGoal = false });
                Next<RoundFinishedMsg>(replies);
                link.Send(new ReadyForNextTurnMsg());
            }

            link.Send(new LeagueGroupMsg());
            var changed = Next<LeagueGroupChangedMsg>(replies);
            Assert.Equal(1, changed.Group.CurrentPlace);
            Assert.Equal("Leo", changed.Group.Players[0].Nickname);
            link.Send(new LeagueGroupMsg());
            Assert.Equal(1, Next<LeagueGroupMsg>(replies).CurrentPlace);
        }
        finally
        {
            socket.Close();
            server.Stop();
        }
    }

    static LeagueGroupMsg Group(int place, params string[] names)
    {
        var group = new LeagueGroupMsg { LeagueLv = 1, CurrentPlace = place };
        for (int i = 0; i < names.Length; i++)
        {
            group.Players.Add(new LeagueSameOfGroupPlayerData { Place = i + 1, Nickname = names[i], Fans = 100 - i });
        }
        return group;
    }

    // The next reply of that kind, skipping the others; within ten seconds.
    static T Next<T>(BlockingCollection<IMessage> replies, Func<IMessage, bool> wanted = null) where T : class, IMessage
    {
        IMessage m;
        while (replies.TryTake(out m, 10000))
        {
            if (m is T && (wanted == null || wanted(m)))
            {
                return (T)m;
            }
        }
        throw new TimeoutException("no " + typeof(T).Name);
    }
}
