/*
 * Runs the app without a server and checks that screen dumps after 1 and 21 seconds show the load
 * view and main view.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void WithNoServerTheLoadScreenRetriesThenTheTutorialMainMenuShows()
    {
        using (var session = new AppSession(false))
        {
            string output = session.Run("wait 1", "screen", "wait 20", "screen");
            Assert.Contains("LoadView", output);
            Assert.Contains("MainView", output);
        }
    }
}
