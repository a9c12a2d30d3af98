/*
 * Starts the in-process game server, points the client at its login port and checks that Connect
 * reaches the game server and the login is answered. Recorder is registered with EntityManager so
 * it sees the dispatcher's messages, and the NetClient handler keeps every server message while
 * still passing it to Connection. Pump drives the client's ticks until a LoginMsg has come. The
 * finally block undoes each piece of shared state and stops the server.
 */
using System.Collections.Generic;
using System.Threading;
using Google.Protobuf;
using SelveNo;
using UnityEngine;
using Xunit;

[Collection("PlayerLoop")]
public class GameServerTests
{
    // Sees every message the client's dispatcher hands to the match's entities.
    class Recorder : Entity
    {
        /// <summary>
        /// Opcodes in order of arrival; the test only checks that the connect-success one is among
        /// them.
        /// </summary>
        public readonly List<OPCODE_GAME> Seen = new List<OPCODE_GAME>();

        public override Etype GetEntityType()
        {
            return Etype.None;
        }

        public override void ReciveMessage(IMessage message)
        {
            Seen.Add(message.OpCode());
        }
    }

    [Fact]
    public void ClientReachesTheGameServerThroughTheLoginServerAndItsLoginIsAnswered()
    {
        var server = new GameServer.Server();
        server.Start(0, 0);
        var account = GameServer.Account.Register("server-test-device", "Tester", "male", "Icon_AvatarMale1");
        string before = Tool.GetDeviceID();
        var recorder = new GameObject("Recorder").AddComponent<Recorder>();
        var canvas = new GameObject("Canvas");
        var answers = new List<IMessage>();
        // Each message is kept in answers for the asserts and still handed to Connection, so the
        // client handles it as usual.
        System.Action<IMessage> fromServer = m =>
        {
            answers.Add(m);
            Connection.Instance.ReciveMessage(m);
        };
        try
        {
            // What the boot scene and the load screen set up before the client connects.
            canvas.AddComponent<Canvas>();
            CameraManager.Instance = new GameObject("CameraManager").AddComponent<CameraManager>();
            Singleton<ViewManager>.Instance.Initial();
            EntityManager.Instance.RegisterEntity(recorder);
            Archive.SetRegisteredFlag("server-test-device");
            GameConfigurations.Instance.SetMyConfig("ServerIP", "127.0.0.1");
            // The login port, not the game port: the hop from login server to game server is what
            // the test checks.
            GameConfigurations.Instance.SetMyConfig("Port", server.LoginPort);
            NetClient.Instance.GetMessage += fromServer;

            Connection.Instance.Connect();
            Pump(() => answers.Exists(m => m is LoginMsg));

            Assert.Contains(OPCODE_GAME.MsgGameServerConnectSucess, recorder.Seen);
            Assert.True(Connection.Instance.IsConnected);
            var login = (LoginMsg)answers.Find(m => m is LoginMsg);
            Assert.Equal(E_LOGIN_STATES.LsLoginOk, login.State);
            Assert.Equal(account.Id, login.Id);
        }
        finally
        {
            NetClient.Instance.GetMessage -= fromServer;
            NetClient.Instance.Close();
            Connection.Instance.IsConnected = false;
            EntityManager.Instance.RemoveEntity(recorder);
            Object.Destroy(recorder.gameObject);
            Object.Destroy(canvas);
            Object.Destroy(CameraManager.Instance.gameObject);
            CameraManager.Instance = null;
            // One frame lets the queued Destroy calls take effect before the next test in the
            // collection.
            PlayerLoop.RunFrame();
            Archive.SetRegisteredFlag(before);
            server.Stop();
        }
    }

    // Runs the client's logic ticks, as Game.OnFixedUpdate does, until the condition holds or ten seconds pass.
    static void Pump(System.Func<bool> done)
    {
        // 1000 rounds with a 10 ms sleep give the ten seconds; on timeout it returns quietly and
        // the asserts report the failure.
        for (int i = 0; i < 1000 && !done(); i++)
        {
            NetClient.Instance.OnFixedUpdate(25);
            // Messages reach Recorder only when the dispatcher's queue is processed here.
            Singleton<MessageDispatcher>.Instance.UpdateMessageQueue();
            PlayerLoop.RunFrame();
            Thread.Sleep(10);
        }
    }
}
