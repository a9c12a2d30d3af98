/*
 * Callback and dispatch contracts whose implementers receive a load notice, an unread count, a
 * clicked inbox message's identifier, or an API name with its argument array to resolve and
 * invoke.
 */
namespace Helpshift
{
    public interface IDexLoaderListener
    {
        void onDexLoaded();
    }

    public interface IHelpshiftCampaignsDelegate
    {
        void didReceiveUnreadMessagesCount(int count);
    }

    public interface IHelpshiftInboxPushNotificationDelegate
    {
        void OnInboxMessagePushNotificationClicked(string messageIdentifier);
    }

    public interface IWorkerMethodDispatcher
    {
        void resolveAndCallApi(string methodIdentifier, string api, object[] args);
    }
}
