/*
 * Keeps saved number tickets and saved LottoPack tickets in memory and mirrors each list to its
 * own string entry in persistent storage. Both lists load once, in the constructor. Each add or
 * remove changes the in-memory list and then rewrites that whole list as JSON. GetSavedTickets
 * merges both lists for callers.
 */
using System.Collections.Generic;
using System.Linq;
using Domain;

using Newtonsoft.Json;

namespace Data
{
    public class TicketStorage
    {
        private readonly IPersistentStorage storage;
        private List<SavedTicket> savedTickets;
        private List<SavedLottoPackTicket> savedPackTickets;

        /// <summary>
        /// TypeNameHandling.All writes $type names into the JSON and reads them back, so subclasses
        /// of the saved ticket types come back as their own types.
        /// </summary>
        private readonly JsonSerializerSettings settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All };

        public TicketStorage(IPersistentStorage storage)
        {
            this.storage = storage;
            // Loading happens only here, so later changes made to storage elsewhere are not seen
            // by this instance.
            RetrieveSavedNumbers();
            RetrieveSavedPacks();
        }

        private void RetrieveSavedPacks()
        {
            var savedTicketsAsString = storage.GetSavedPacks();
            // Any deserialization error, including null input text, falls back to an empty list,
            // so unreadable saved data is replaced on the next write.
            try
            {
                savedPackTickets = JsonConvert.DeserializeObject<List<SavedLottoPackTicket>>(savedTicketsAsString, settings);
            }
            catch
            {
                savedPackTickets = new List<SavedLottoPackTicket>();
            }
        }

        private void RetrieveSavedNumbers()
        {
            var savedTicketsAsString = storage.GetSavedNumbers();
            // Same fallback as for packs.
            try
            {
                savedTickets = JsonConvert.DeserializeObject<List<SavedTicket>>(savedTicketsAsString, settings);
            }
            catch
            {
                savedTickets = new List<SavedTicket>();
            }
        }

        /// <summary>
        /// Names are not checked, so duplicates can be added; the full list is serialized and
        /// written on every call.
        /// </summary>
        public void AddSavedTicket(SavedTicket ticket)
        {
            savedTickets.Add(ticket);
            var savedTicketAsString = JsonConvert.SerializeObject(savedTickets, settings);
            storage.UpdateSavedNumbers(savedTicketAsString);
        }

        public void AddSavedPack(SavedLottoPackTicket packTicket)
        {
            savedPackTickets.Add(packTicket);
            var savedTicketAsString = JsonConvert.SerializeObject(savedPackTickets, settings);
            storage.UpdateSavedPacks(savedTicketAsString);
        }

        public void RemoveSavedTicket(string name)
        {
            // Matches names by exact, case-sensitive equality and removes only the first match.
            var ticketToRemove = savedTickets.FirstOrDefault(t => t.Name == name);

            // An unknown name leaves storage untouched.
            if (ticketToRemove == null)
            {
                return;
            }

            savedTickets.Remove(ticketToRemove);

            var savedTicketsAsString = JsonConvert.SerializeObject(savedTickets, settings);
            storage.UpdateSavedNumbers(savedTicketsAsString);
        }

        public void RemoveSavedPackTicket(string name)
        {
            var ticketToRemove = savedPackTickets.FirstOrDefault(t => t.Name == name);
            if (ticketToRemove == null)
            {
                return;
            }

            savedPackTickets.Remove(ticketToRemove);

            var savedTicketsAsString = JsonConvert.SerializeObject(savedPackTickets, settings);
            storage.UpdateSavedPacks(savedTicketsAsString);
        }

        public List<ISavedTicket> GetSavedTickets()
        {
            List<ISavedTicket> combined = new List<ISavedTicket>();
            // The null checks cover deserialization that returns null without throwing, such as
            // for stored JSON text null. Number tickets come before packs, and the items are the
            // stored instances.
            if (savedTickets != null)
            {
                combined.AddRange(savedTickets.Select(t => (ISavedTicket)t).ToList());
            }

            if (savedPackTickets != null)
            {
                combined.AddRange(savedPackTickets.Select(p => (ISavedTicket)p).ToList());
            }

            return combined;
        }
    }
}
