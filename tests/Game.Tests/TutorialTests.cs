using Xunit;

// The beginner tutorial as a new player meets it: the login server knows no such player, so the game plays its
// offline match against the robot, led by the guides.
public class TutorialTests
{
    // The coach's prompt, the match against Christina, the guided first shot that scores; as keeper a swipe the wrong
    // way is refused (the harmless mistake), the swipe to the upper right dives, and the score shows both rounds.
    [Fact]
    public void TheFirstRoundIsGuidedAndTheScoreShowsItsShotAndSave()
    {
        using (var session = new AppSession(true))
        {
            string output = session.Run("wait 8", "screen", "click ConfirmButton", "click ConfirmButton",
                "click MatchButton", "click Enter", "wait 12", "screen", "click ConfirmButton", "click ConfirmButton",
                "drag TouchArea 960 200 960 600", "wait 2", "screen", "wait 8", "screen",
                "click ConfirmButton", "click ConfirmButton", "wait 12", "drag VC_Keeping 1300 700 960 300", "screen",
                "click ConfirmButton",
                "drag VC_Keeping 960 300 1300 700", "wait 10", "screen");
            Assert.Contains("server doest have your data,please start tutorial", output);
            Assert.Contains("MainView/PromptBox(Clone)/ConfirmButton  [button]", output);
            Assert.Contains("VC_ScoreBoard/OppUserName  \"Christina\"", output);
            Assert.Contains("change shoot para by shoot guide", output);
            Assert.Contains("GameResult_Text(Clone)  [sprite Text_Goal]", output);
            Assert.Contains("VC_ScoreBoard/MyCenterScore  \"1\"", output);
            Assert.Contains("PromptBox(Clone)/ContentText  \"Please slide to the upper right\"", output);
            string keeping = output.Substring(output.IndexOf("Please slide to the upper right"));
            Assert.Contains("change keep para by keeping guide", keeping);
            bool scored = keeping.Contains("is goal:True");
            Assert.Contains("VC_ScoreBoard/OppCenterScore  \"" + (scored ? 1 : 0) + "\"", keeping);
        }
    }
}
