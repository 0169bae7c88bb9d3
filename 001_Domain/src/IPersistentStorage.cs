/*
 * Persistent storage built on message storage. It holds the app version, the saved environment,
 * terms acceptance, the push token, and the app launch count and date. It also keeps string
 * payloads for promotions, tickets, numbers, packs, the lotto pack and rating events, reading and
 * replacing each one as a whole.
 */
using XamarinmCloudGateway.ActionMessage;

namespace Domain
{
    public interface IPersistentStorage : IPersistentMessageStorage
    {
        string GetAppVersion();

        string GetSavedEnvironment();

        void UpdateEnvironment(string envJson);

        bool IsTermsAndConditionsAccepted();

        void UpdateTermsAndConditionsAccepted(bool value);

        string GetSavedPushToken();

        int GetAppLaunchCount();

        string GetLastAppLaunchDate();

        string GetSavedPromotions();

        void UpdateSavedPromotions(string promoJson);

        string GetSavedTicket();

        void UpdateTicket(string ticketJson);

        string GetSavedNumbers();
        string GetSavedPacks();

        void UpdateSavedNumbers(string numbersJson);
        void UpdateSavedPacks(string packsJson);

        /// <summary>
        /// Widget configurations are keyed by an integer id, and get, save and delete share that
        /// key.
        /// </summary>
        string GetWidgetConfig(int id);
        void SaveWidgetConfig(int id, string config);
        void DeleteWidgetConfig(int id);

        void UpdateLottoPack(string packJson);

        string GetSavedLottoPack();

        string GetRatingEvents();
        void SaveRatingEvents(string eventJson);
    }
}
