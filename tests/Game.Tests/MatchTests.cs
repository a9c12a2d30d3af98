using Xunit;

// Choosing a stadium and playing a quick match online, as VC_StadiumView, VC_Match and the match views do it.
[Collection("PlayerLoop")]
public class MatchTests
{
    // Match shows the stadiums, locked by fans with their entry fees; Enter on a stadium the coins can't pay is refused
    // (the harmless mistake); matchmaking's back button cancels; Enter again pairs with the server's robot, and after
    // the VS and home/away animations the first round is shot and scored by the server; the same in GameView2.
    [Fact]
    public void StadiumsRefusedEntryCancelAndTheFirstRound()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string run = session.Run("wait 5", "type NameFiled Tester", "click EnsureButton", "wait 5",
                "click MatchButton", "wait 1", "screen", "click BackButton", "wait 1",
                "key F UpArrow", "key A DownArrow", "key A DownArrow", "key A DownArrow", "key A DownArrow", "key A DownArrow",
                "wait 1", "click MatchButton", "wait 3", "click Enter#2", "wait 0.5", "screen",
                "click ConfirmButton", "click Enter", "wait 0.5", "click ChallengeBackButton", "wait 1", "screen",
                "click MatchButton", "wait 3", "click Enter", "wait 8", "screen", "wait 5",
                "drag TouchArea 960 200 1000 700", "wait 7", "screen");

            // A new player, 0 fans: Town Park needs 100 and costs 50; the pager goes to the open one.
            Assert.Contains("VC_Stadium(Clone)/StaName#2  \"Town Park\"", run);
            Assert.Contains("VC_Stadium(Clone)/NeedFansCount#2  \"100\"", run);
            Assert.Contains("VC_Stadium(Clone)/MatchFee#2  \"50\"", run);
            Assert.DoesNotContain("ArgumentOutOfRangeException", run);

            // With fans and no coins, Enter on Town Park is refused where it stands.
            Assert.Contains("StadiumsView/MessageBox(Clone)/Content  \"Not enough coins\"", run);

            Assert.Contains("send CancelChallenge msg", run);
            Assert.Contains("Recieve ChallengeCanceled", run);

            Assert.Contains("Recieve StartGameMessage", run);
            Assert.Matches("VC_Match/MyText  \"(Home|Away)\"", run);
            Assert.Contains("receive start shoot msg", run);
            Assert.Contains("send shoot paras", run);
            Assert.Matches("is goal:(True|False)", run);
            Assert.Contains("send next turn msg", run);
            Assert.Contains("receive start keeping msg", run);

            // With ShootVersion 2 the shot is GameView2's: a tap on the handle stops the aim, the power swipe kicks.
            session.SetConfig("ShootVersion", "2");
            string second = session.Run("wait 6", "click MatchButton", "wait 2", "click Enter", "wait 13",
                "click Handle", "wait 0.3", "drag PowerSlider 1700 140 1700 700", "wait 0.5", "screen");
            Assert.Contains("GameView2/VC_Shooting2/PowerSlider  [slider 0.70]", second);
            Assert.Contains("send shoot paras", second);
        }
    }
}
