/*
 * Holds the client's copy of the player's mail and keeps it in step with the server. Request
 * methods only send protobuf messages, and the list changes when ReciveMessage handles the reply.
 * After most replies it updates the list and dispatches an inner client message so views can
 * refresh. The singleton's first access also creates an "EmailCheck" GameObject with CheckEmail,
 * which starts expiry polling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using SelveNo;
using UnityEngine;

public class EmailManager : IGameMessageReceiver {
    private static EmailManager instance;
    private AllEmailDataMsg allEmailData;
    public List<Email> emails = new List<Email>();
    private Dictionary<Email, bool> attachReaded = new Dictionary<Email, bool>();

    public EmailManager() {
    }

    /// <summary>
    /// Write-only from outside; when set, it is told to refresh after the full mail list arrives.
    /// </summary>
    public ShowUnreadEmailAmount showUnreadEmailAmount {
        private get;
        set;
    }

    public static EmailManager Instance {

        get {

            if (instance == null) {
                instance = new EmailManager();
                var obj = new GameObject();
                obj.name = "EmailCheck";
                obj.AddComponent<CheckEmail>();
            }
            return instance;
        }
    }

    public void ReciveMessage(IMessage message) {

        switch (message.OpCode()) {

            case OPCODE_GAME.OpAllEmailData:
                AllEmailDataMsg allEmailDataMsg = message as AllEmailDataMsg;
                // The full list replaces whatever was held, including emails added earlier by
                // OpNewEmail.
                emails.Clear();
                foreach (Email email in allEmailDataMsg.Emails) {
                    emails.Add(email);
                }

                if (showUnreadEmailAmount != null) {
                    showUnreadEmailAmount.Show();
                }
                break;

            case OPCODE_GAME.OpReadEmail:

                ReadEmailMsg readEmailMsg = message as ReadEmailMsg;
                if (readEmailMsg.Succeeded) {

                    // Only the first email with a matching id is marked, and only when the server
                    // reports success.
                    for (int i = 0; i < emails.Count; i++) {
                        if (readEmailMsg.Id == emails[i].Id) {
                            emails[i].Readed = true;
                            break;
                        }
                    }
                }
                break;

            case OPCODE_GAME.OpGetedAttachment:
                GetedAttachmentMsg getedAttachmentmsg = message as GetedAttachmentMsg;
                List<uint> ids = new List<uint>();
                // Each acknowledged id is marked collected and read; ids with no local email are
                // left out of the dispatched list.
                if (getedAttachmentmsg.Succeeded) {

                    for (int i = 0; i < getedAttachmentmsg.Id.Count; i++) {
                        for (int j = 0; j < emails.Count; j++) {
                            if (getedAttachmentmsg.Id[i] == emails[j].Id) {
                                emails[j].Geted = true;
                                emails[j].Readed = true;
                                ids.Add(emails[j].Id);
                                break;
                            }
                        }
                    }
                }

                // Dispatched even when the request failed, in which case the id list is empty, so
                // listeners must check the attached message.
                ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgEmailAttachment);
                msg.Put("EmailId", ids);
                msg.Put("Attachments", getedAttachmentmsg);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
                break;

            case OPCODE_GAME.OpDeleteEmail:
                DeleteEmailMsg deleteEmailmsg = message as DeleteEmailMsg;

                if (deleteEmailmsg.Succeeded) {
                    for (int i = 0; i < deleteEmailmsg.Id.Count; i++) {
                        for (int j = 0; j < emails.Count; j++) {
                            // Breaking right after Remove stops the inner loop before it walks the
                            // shifted list, so each id removes at most one email.
                            if (deleteEmailmsg.Id[i] == emails[j].Id) {
                                emails.Remove(emails[j]);
                                break;
                            }
                        }
                    }
                }

                List<int> tmpid = new List<int>();
                foreach (uint tmp in deleteEmailmsg.Id) {
                    tmpid.Add((int)tmp);
                }

                // Carries no ids and is sent whether or not the deletion succeeded.
                ClientInnerMsg tmpmsg = new ClientInnerMsg(OPCODE_GAME.MsgEmailDeleted);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(tmpmsg);
                break;

            case OPCODE_GAME.OpNewEmail:
                NewEmailMsg newEmailmsg = message as NewEmailMsg;
                emails.Add(newEmailmsg.Email);
                ClientInnerMsg nemsg = new ClientInnerMsg(OPCODE_GAME.MsgNewEmail);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(nemsg);
                break;

        }

    }

    public int GetUnreadEmailCount() {
        int count = 0;
        for (int i = 0; i < emails.Count; i++) {
            if (!emails[i].Readed) {
                count += 1;
            }
        }
        return count;
    }

    /// <summary>
    /// Delete requests only reach the server; emails leave the list when the OpDeleteEmail reply is
    /// handled.
    /// </summary>
    public void DeleteEmail(List<uint> ids) {
        DeleteEmailMsg deleteEmailmsg = new DeleteEmailMsg();

        for (int i = 0; i < ids.Count; i++) {
            deleteEmailmsg.Id.Add(ids[i]);
        }
        Singleton<Game>.Instance.SendExternalMsg(deleteEmailmsg);
    }

    public void DeleteEmail(uint id) {
        DeleteEmailMsg deleteEmailmsg = new DeleteEmailMsg();
        deleteEmailmsg.Id.Add(id);
        Singleton<Game>.Instance.SendExternalMsg(deleteEmailmsg);
    }

    /// <summary>
    /// With no emails held, this still sends a request with an empty id list.
    /// </summary>
    public void DelteteAllEmails() {
        DeleteEmailMsg deleteEmailmsg = new DeleteEmailMsg();
        for (int i = 0; i < emails.Count; i++) {
            deleteEmailmsg.Id.Add(emails[i].Id);
        }
        Singleton<Game>.Instance.SendExternalMsg(deleteEmailmsg);
    }

    public void GetAttachment(uint id) {
        GetedAttachmentMsg getAttachmentMsg = new GetedAttachmentMsg();
        getAttachmentMsg.Id.Add(id);
        Singleton<Game>.Instance.SendExternalMsg(getAttachmentMsg);
    }

    public void GetAllAttachment() {

        GetedAttachmentMsg getAttachmentMsg = new GetedAttachmentMsg();
        for (int i = 0; i < emails.Count; i++) {
            // An email is skipped only when it has an attachment that is already collected; emails
            // with no attachment are still included in the request.
            if ((emails[i].Attachment != null) && (emails[i].Geted)) {
                continue;
            }
            getAttachmentMsg.Id.Add(emails[i].Id);
        }
        Singleton<Game>.Instance.SendExternalMsg(getAttachmentMsg);
    }

    /// <summary>
    /// Returns the live list, not a copy, so callers see later server updates and any change they
    /// make.
    /// </summary>
    public List<Email> GetAllEmails() {
        return emails;
    }

    internal SelveNo.Email GetEmail(uint emailId) {

        // Returns null when no email has the id, and throws InvalidOperationException if two
        // emails share it.
        SelveNo.Email result = emails.SingleOrDefault(o => o.Id == emailId);
        return result;
    }

    /// <summary>
    /// 读邮件.
    /// </summary>
    /// <param name="id">Email id.</param>
    public void ReadEmail(uint id) {
        ReadEmailMsg readEmailMsg = new ReadEmailMsg();
        readEmailMsg.Id = id;
        Singleton<Game>.Instance.SendExternalMsg(readEmailMsg);
    }

    public string GetEmailTitle(uint emailId) {
        SelveNo.Email email = GetEmail(emailId);
        // League-reward mails are detected by removing underscores from Extra and comparing it
        // with the lowercased enum name; for example, "league_reward" becomes "leaguereward" and
        // matches. The comparison is case-sensitive on the Extra side. For those mails Title is a
        // TextManager key, while other titles are shown as stored. An unknown id makes GetEmail
        // return null, and this then throws.
        string leagueStr = Email.Types.EmailExtra.LeagueReward.ToString().ToLower();
        if (email.Extra.Replace("_", string.Empty) == leagueStr) {
            return Singleton<TextManager>.Instance[email.Title];
        }
        else {
            return email.Title;
        }
    }

    public string GetEmailContent(uint emailId) {
        SelveNo.Email email = GetEmail(emailId);
        string leagueStr = Email.Types.EmailExtra.LeagueReward.ToString().ToLower();
        if (email.Extra.Replace("_", string.Empty) == leagueStr) {
            MtfText tmp = Singleton<TextManager>.Instance[email.Content];
            // The localized league text is formatted with the last rank as {0} and the last league
            // name as {1}.
            return string.Format((string)Singleton<TextManager>.Instance[email.Content], Singleton<DataCenter>.Instance.lastRank, Singleton<DataCenter>.Instance.GetLastLeagueName());
        }
        else {
            return email.Content;
        }

    }
}
