/*
 * Exposes sub-networks for promotions, menus, jackpots, winning numbers, store locations and
 * preferences. It also runs ticket inquiries by ticket number, holds the client id, switches the
 * environment from JSON or an IEnvironment, and triggers notification fetches for the ticket
 * checker and ticket builder services.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Data
{
    public interface INetwork
    {
        IPromotionsNetwork PromotionsNetwork { get; }
        IMenuNetwork MenuNetwork { get; }
        IJackpotNetwork JackpotNetwork { get; }
        IWinningNumbersNetwork WinningNumbersNetwork { get; }
        IStoreLocatorNetwork StoreLocatorNetwork { get; }
        IPreferencesNetwork PreferencesNetwork { get; }
        Task<TicketCheckerResponse> GetTicketInquiryAsync(string ticketNumber);
        void SetClientId(string clientId);
        Task<string> GetClientIdAsync();
        Task SetEnvironmentAsync(string environmentJson);
        string GetSerializedEnvironment();
        List<IEnvironment> GetEnvironments();
        IEnvironment GetCurrentEnvironment();
        Task SetEnvironmentAsync(IEnvironment environment);
        void FetchTicketCheckerServiceNotifications();
        void FetchTicketBuilderServiceNotifications();
    }
}
