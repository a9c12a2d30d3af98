using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Connecting, registering and logging back in, as the load screen, VC_Login and VC_Register do it.
[Collection("PlayerLoop")]
public class LoginTests
{
    // A new device registers with the nickname typed and reaches the main menu; restarted, the same device logs
    // straight back in; when the server stops under it, the client retries and then shows its reconnect alert.
    [Fact]
    public void ANewDeviceRegistersLogsBackInAndAlertsWhenTheServerStops()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string first = session.Run("wait 6", "type NameFiled Alice", "click WomenBtn2", "click EnsureButton", "wait 2", "screen");
            Assert.Contains("tutorial end,begin register", first);
            Assert.Contains("register sucess", first);
            Assert.Contains("VC_MainMenu/PlayerNameText  \"Alice\"", first);
            Assert.Matches("VC_MainMenu/FansCount  \"\\d+\"", first);
            Assert.Matches("VC_MainMenu/CoinCount  \"\\d+\"", first);
            Assert.Matches("VC_MainMenu/DiamondCount  \"\\d+\"", first);

            // The server goes while the player is in the main menu, after the screen below is printed.
            var stop = Task.Delay(9000).ContinueWith(t => session.StopServer());
            string again = session.Run("wait 6", "screen", "wait 18", "screen");
            stop.Wait();
            Assert.Contains("Receive LoginMsg", again);
            Assert.DoesNotContain("VC_Register", again);
            Assert.Contains("VC_MainMenu/PlayerNameText  \"Alice\"", again);
            Assert.True(Regex.Matches(again, "connect to login server").Count >= 11);
            Assert.Contains("MessageBox(Clone)/Content  \"The connection to the server was lost. Tap OK to reconnect.\"", again);
        }
    }

    // The harmless mistake: Ensure with the nickname field left empty registers under the name the server proposed,
    // or under a random "PlayerNNNNN" while that answer has not come.
    [Fact]
    public void EnsureWithAnEmptyNicknameTakesTheProposedNameOrARandomOne()
    {
        string before = Tool.GetDeviceID();
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();
        new GameObject("ViewRoot").AddComponent<RectTransform>().transform.SetParent(canvas.transform);
        new GameObject("GlobalWidgetRoot").AddComponent<RectTransform>().transform.SetParent(canvas.transform);
        CameraManager.Instance = new GameObject("CameraManager").AddComponent<CameraManager>();
        try
        {
            var proposed = OpenRegister(canvas);
            proposed.ReciveMessage(new RequestDefaultUserName { UserName = "10042" });
            proposed.transform.FindChildRecursive("EnsureButton").GetComponent<Button>().onClick.Invoke();
            Assert.Equal("Player10042", proposed.nameInput.text);

            var random = OpenRegister(canvas);
            random.transform.FindChildRecursive("EnsureButton").GetComponent<Button>().onClick.Invoke();
            Assert.Matches("^Player[1-9][0-9]{4}$", random.nameInput.text);
            Assert.False(random.transform.FindChildRecursive("EnsureButton").GetComponent<Button>().interactable);
        }
        finally
        {
            Object.Destroy(canvas);
            Object.Destroy(CameraManager.Instance.gameObject);
            CameraManager.Instance = null;
            PlayerLoop.RunFrame();
            Archive.SetRegisteredFlag(before);
        }
    }

    // The heartbeat: a reply rates the round trip since the heartbeat went out (over 1000 ms is Epl2, 200 or less
    // Epl5); while a reply is overdue the level only falls, by the time waited so far.
    [Fact]
    public void TheHeartbeatRatesTheRoundTripIntoThePingLevel()
    {
        var objects = new GameObject("Objects");
        objects.SetActive(false);
        var app = objects.AddComponent<RALVITIA.Application>();
        var me = Inactive(objects, Etype.MyPlayer, false);
        var opp = Inactive(objects, Etype.OppPlayer, true);
        var before = RALVITIA.Application.Instance;
        CameraManager.Instance = new GameObject("CameraManager").AddComponent<CameraManager>();
        try
        {
            RALVITIA.Application.Instance = app;
            me.Profile = new LoadProfileMsg { BasicData = new PlayerData { Id = 7 } };
            opp.Profile = new LoadProfileMsg { BasicData = new PlayerData { Id = 8 } };
            Singleton<DataCenter>.Instance.MyPlayerMsg = me.Profile;
            Connection.Instance.IsConnected = true;
            // A stray reply first opens the heartbeat gate, whatever an earlier test left.
            Connection.Instance.ReciveMessage(new HeartBeatBack());

            Beat(app, 100000, 150);
            Assert.Equal(E_PING_LEVEL.Epl5, me.GetPingLevel());
            Assert.True(me.Profile.BasicData.IsOnline);

            Beat(app, 102000, 1500);
            Assert.Equal(E_PING_LEVEL.Epl2, me.GetPingLevel());

            Beat(app, 104000, 200);
            Assert.Equal(E_PING_LEVEL.Epl5, me.GetPingLevel());

            // No reply: after 600 ms Epl3, after 2500 ms Epl1.
            Beat(app, 106000, null);
            app.lastUpdateTime = 106600;
            Connection.Instance.OnFixedUpdate(25);
            Assert.Equal(E_PING_LEVEL.Epl3, me.GetPingLevel());
            app.lastUpdateTime = 108500;
            Connection.Instance.OnFixedUpdate(25);
            Assert.Equal(E_PING_LEVEL.Epl1, me.GetPingLevel());
        }
        finally
        {
            Connection.Instance.IsConnected = false;
            Connection.Instance.ReciveMessage(new HeartBeatBack());
            EntityManager.Instance.RemoveEntity(me);
            EntityManager.Instance.RemoveEntity(opp);
            RALVITIA.Application.Instance = before;
            Object.Destroy(objects);
            Object.Destroy(CameraManager.Instance.gameObject);
            CameraManager.Instance = null;
            PlayerLoop.RunFrame();
        }
    }

    // A logic tick at the given frame time sends a heartbeat; its reply comes after the given round trip.
    static void Beat(RALVITIA.Application app, uint at, uint? roundTrip)
    {
        app.lastUpdateTime = at;
        Connection.Instance.OnFixedUpdate(25);
        if (roundTrip != null)
        {
            app.lastUpdateTime = at + roundTrip.Value;
            Connection.Instance.ReciveMessage(new HeartBeatBack());
        }
    }

    // A player entity on an inactive object: registered, with no model or animation started.
    static Player Inactive(GameObject parent, Etype type, bool keeper)
    {
        var go = new GameObject(type.ToString());
        go.transform.SetParent(parent.transform);
        var player = go.AddComponent<Player>();
        player.PlayerType = type;
        player.IsKeeper = keeper;
        EntityManager.Instance.RegisterEntity(player);
        return player;
    }

    static VC_Register OpenRegister(GameObject canvas)
    {
        var register = Object.Instantiate(Resources.Load<GameObject>("UIPrefab/ViewComponet/VC_Register")).GetComponent<VC_Register>();
        register.transform.SetParent(canvas.transform);
        register.Intial();
        return register;
    }
}
