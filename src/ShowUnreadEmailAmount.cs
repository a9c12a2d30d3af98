using System.Linq;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The unread-mail badge: Show writes the number of unread emails into its Text and hides the
/// badge when there are none. EmailManager calls it whenever the mail list arrives.
/// </summary>
public class ShowUnreadEmailAmount : MonoBehaviour
{
    // The badge on the main menu's Email button hands itself to EmailManager when the menu starts.
    void Start()
    {
        EmailManager.Instance.showUnreadEmailAmount = this;
        Show();
    }

    public void Show()
    {
        int unread = EmailManager.Instance.emails.Count(e => !e.Readed);
        GetComponentInChildren<Text>(true).text = unread.ToString();
        gameObject.SetActive(unread > 0);
    }
}
