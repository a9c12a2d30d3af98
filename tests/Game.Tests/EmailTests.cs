using System.Threading;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The mailbox as EmailManager, CheckEmail and the mail view keep it, fed the server's messages as the program does.
[Collection("PlayerLoop")]
public class EmailTests : System.IDisposable
{
    readonly GameObject canvas = new GameObject("Canvas");

    public EmailTests()
    {
        canvas.AddComponent<Canvas>();
        CameraManager.Instance = new GameObject("CameraManager").AddComponent<CameraManager>();
        Singleton<ViewManager>.Instance.Initial();
    }

    public void Dispose()
    {
        Object.Destroy(canvas);
        Object.Destroy(CameraManager.Instance.gameObject);
        CameraManager.Instance = null;
        PlayerLoop.RunFrame();
    }

    static Email Mail(uint id, EmailAttachment attachment)
    {
        long now = DateTimeHelper.utcNow;
        return new Email { Id = id, Title = "Mail " + id, Content = "Text " + id, RecTime = now, DelTime = now + 86400 * 30, Extra = "", Attachment = attachment };
    }

    // The harmless mistake: a mail without an attachment opens with its text, no attachment and no button to take one.
    [Fact]
    public void AMailWithoutAttachmentOpensWithNoAttachmentAndNoTakeButton()
    {
        var gift = new EmailAttachment { EquipContent = new ChestContent { Coin = 500 } };
        MessageDispatcher.Instance.DispatchMessage(new AllEmailDataMsg { Emails = { Mail(1, null), Mail(2, gift) } });
        Singleton<ViewManager>.Instance.SwitchView(ViewID.EmailView);
        PlayerLoop.RunFrames(2);
        var content = canvas.transform.FindChildRecursive("VC_ContentemailBg");
        var take = content.FindChildRecursive("attachmentGiftBtn").gameObject;
        var attachments = content.FindChildRecursive("attachmentGift");

        canvas.transform.FindChildRecursive("1").GetComponent<Button>().onClick.Invoke();
        Assert.True(content.gameObject.activeSelf);
        Assert.Equal("Text 1", content.FindChildRecursive("Contentext").GetComponent<Text>().text);
        Assert.False(take.activeSelf);
        Assert.Equal(0, attachments.childCount);

        canvas.transform.FindChildRecursive("2").GetComponent<Button>().onClick.Invoke();
        Assert.True(take.activeSelf);
        Assert.Equal(1, attachments.childCount);
    }

    // CheckEmail looks once a minute and asks the server to delete the mail whose time is up; the reply removes it.
    [Fact]
    public void CheckEmailDeletesExpiredMailThroughTheServer()
    {
        var server = new GameServer.Server();
        server.Start(0, 0);
        var account = GameServer.Account.Register("mail-test-device", "Tester", "male", "Icon_AvatarMale1");
        var expired = Mail(99, null);
        expired.DelTime = DateTimeHelper.utcNow - 1;
        account.Mails.Add(expired);
        string before = Tool.GetDeviceID();
        System.Action<Google.Protobuf.IMessage> fromServer = m => MessageDispatcher.Instance.DispatchMessage(m);
        try
        {
            Archive.SetRegisteredFlag("mail-test-device");
            GameConfigurations.Instance.SetMyConfig("ServerIP", "127.0.0.1");
            GameConfigurations.Instance.SetMyConfig("Port", server.LoginPort);
            NetClient.Instance.GetMessage += fromServer;
            Connection.Instance.Connect();
            Pump(() => EmailManager.Instance.GetEmail(99) != null);
            int mails = EmailManager.Instance.emails.Count;

            PlayerLoop.RunSeconds(60);
            Pump(() => EmailManager.Instance.GetEmail(99) == null);

            Assert.Null(EmailManager.Instance.GetEmail(99));
            Assert.Equal(mails - 1, EmailManager.Instance.emails.Count);
        }
        finally
        {
            NetClient.Instance.GetMessage -= fromServer;
            NetClient.Instance.Close();
            Connection.Instance.IsConnected = false;
            Archive.SetRegisteredFlag(before);
            server.Stop();
        }
    }

    // Runs the client's logic ticks, as Game.OnFixedUpdate does, until the condition holds or ten seconds pass.
    static void Pump(System.Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++)
        {
            NetClient.Instance.OnFixedUpdate(25);
            Singleton<MessageDispatcher>.Instance.UpdateMessageQueue();
            PlayerLoop.RunFrame();
            Thread.Sleep(10);
        }
    }
}
