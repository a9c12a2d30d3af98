using System.IO;
using System.Net;
using System.Net.Sockets;
using echoserver.Tool;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The mail view as VC_EmailContainer, VC_EmailInfo and VC_EmailContent show EmailManager's mailbox.
[Collection("PlayerLoop")]
public class EmailTests : System.IDisposable
{
    readonly GameObject canvas = new GameObject("Canvas");
    // The mail view switches cameras as it starts.
    readonly CameraManager cameras;

    public EmailTests()
    {
        canvas.AddComponent<Canvas>();
        if (CameraManager.Instance == null)
        {
            cameras = CameraManager.Instance = new GameObject("CameraManager").AddComponent<CameraManager>();
        }
        PlayerLoop.RunFrame();
    }

    public void Dispose()
    {
        Object.Destroy(canvas);
        if (cameras != null)
        {
            Object.Destroy(cameras.gameObject);
            CameraManager.Instance = null;
        }
        PlayerLoop.RunFrame();
    }

    // A new player's two mails: the badge counts them; the welcome mail opens without attachment; the gift's
    // attachments are taken and shown; the gift, which the server lets expire 45 s after it was sent, goes at
    // CheckEmail's check a minute into the game; then the welcome mail, read, is deleted.
    [Fact]
    public void ANewPlayerReadsTakesTheGiftAndDeletesTheMail()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string output = session.Run("wait 5", "type NameFiled Leo", "click EnsureButton", "wait 4", "screen",
                "click Email", "wait 1", "click 1", "screen", "click CloseButton",
                "click 2", "click attachmentGiftBtn", "wait 52", "screen", "click DeleteEmailBtn", "wait 1", "screen");
            Assert.Contains("Email/UnreadEmailAmount  \"2\"", output);
            string welcome = output.Substring(0, output.IndexOf("EmailShowText  \"2/50\""));
            Assert.Contains("VC_ContentemailBg/Contentext  \"Welcome to the league!", welcome);
            Assert.DoesNotContain("attachmentGiftBtn", welcome);
            Assert.Contains("getAttachmentShow/Attachments/StoreRewardPrefab(Clone)/TitleText  \"Wooden Chest\"", output);
            Assert.Contains("EmailShowText  \"1/50\"", output);
            Assert.Contains("EmailShowText  \"0/50\"", output);
        }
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
        var plain = Mail(1, null);
        var gift = Mail(2, new EmailAttachment { EquipContent = new ChestContent { Coin = 500 } });
        EmailManager.Instance.ReciveMessage(new AllEmailDataMsg { Emails = { plain, gift } });
        var view = Object.Instantiate(Resources.Load<GameObject>("UIPrefab/Views/EmailView"), canvas.transform);
        var content = view.GetComponentInChildren<VC_EmailContent>(true);
        var take = content.transform.FindChildRecursive("attachmentGiftBtn").gameObject;
        var attachments = content.transform.FindChildRecursive("attachmentGift");

        content.ShowReceptionTimeText(1, plain);
        Assert.True(content.gameObject.activeSelf);
        Assert.Equal("Text 1", content.transform.FindChildRecursive("Contentext").GetComponent<Text>().text);
        Assert.False(take.activeSelf);
        Assert.Equal(0, attachments.childCount);

        content.ShowReceptionTimeText(2, gift);
        Assert.True(take.activeSelf);
        Assert.Equal(1, attachments.childCount);
    }

    // Take-all's Rewards popup lists the mails' chests; its OK opens them on screen, one after another.
    [Fact]
    public void TakeAllsOkOpensTheChestsTaken()
    {
        EmailManager.Instance.ReciveMessage(new AllEmailDataMsg { Emails = {
            Mail(3, new EmailAttachment { ChestId = 1, ChestLv = 1, ChestCount = 1 }),
            Mail(4, new EmailAttachment { ChestId = 6, ChestLv = 1, ChestCount = 1 }) } });
        var view = Object.Instantiate(Resources.Load<GameObject>("UIPrefab/Views/EmailView"), canvas.transform);
        var popup = view.GetComponentInChildren<GetAttachmentShowAll>(true);
        var taken = new GetedAttachmentMsg();
        taken.Attachment.Add(new EmailAttachment1 { ChestContent = { new ChestContent { Coin = 10 } } });
        taken.Attachment.Add(new EmailAttachment1 { ChestContent = { new ChestContent { Coin = 20 } } });

        popup.ShowGetAttachmentAll(new System.Collections.Generic.List<uint> { 3, 4 }, taken);
        var ok = popup.transform.FindChildRecursive("GetAttachmentBtnAll").GetComponent<Button>();
        Assert.True(ok.gameObject.activeInHierarchy);
        ok.onClick.Invoke();

        Assert.True(canvas.transform.Find("OpenChestShow").gameObject.activeSelf);
    }

    // CheckEmail looks once a minute of game time and asks the server to delete the mail whose time is up; the
    // server's reply takes it out of the mailbox.
    [Fact]
    public void CheckEmailAsksToDeleteTheMailWhoseTimeIsUp()
    {
        var expired = Mail(7, null);
        expired.DelTime = DateTimeHelper.utcNow - 1;
        EmailManager.Instance.ReciveMessage(new AllEmailDataMsg { Emails = { Mail(6, null), expired } });
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        try
        {
            NetClient.Instance.ConnectAsync("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
            using (var link = server.AcceptTcpClient())
            {
                System.Threading.Thread.Sleep(200);
                PlayerLoop.RunSeconds(61);
                var reader = new BinaryReader(link.GetStream());
                link.ReceiveTimeout = 5000;
                DeleteEmailMsg request = null;
                while (request == null)
                {
                    int length = reader.ReadInt16();
                    short id = reader.ReadInt16();
                    byte[] body = reader.ReadBytes(length - 2);
                    if (id == MessageMetaInfoPool.Instance.GetMessageCode(typeof(DeleteEmailMsg)))
                    {
                        request = DeleteEmailMsg.Parser.ParseFrom(body);
                    }
                }
                Assert.Equal(new uint[] { 7 }, request.Id);
            }
            EmailManager.Instance.ReciveMessage(new DeleteEmailMsg { Succeeded = true, Id = { 7 } });
            Assert.Equal(new uint[] { 6 }, EmailManager.Instance.emails.ConvertAll(e => e.Id));
        }
        finally
        {
            NetClient.Instance.Close();
            server.Stop();
            lock (MessageDispatcher.Instance.messsages)
            {
                MessageDispatcher.Instance.messsages.Clear();
            }
        }
    }
}
