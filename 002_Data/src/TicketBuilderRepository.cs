/*
 * Holds the ticket and lotto pack being built as JSON in persistent storage, saves named copies
 * through TicketStorage, and produces QR strings. Tickets go through the JSON model adapter, the
 * serialiser and the QR processor. Packs skip the adapter and use fixed JSON looked up by name.
 * Saving by name reads the current ticket or pack back from storage, so SetTicket or SetLottoPack
 * must run first.
 */
using System;
using Newtonsoft.Json;
using Domain;
using System.Collections.Generic;
using System.Linq;

namespace Data
{
    public class TicketBuilderRepository : ITicketBuilderRepository
    {
        private readonly IPersistentStorage storage;
        private readonly QRDataProcessor qrDataProcessor;
        private readonly QRTicketSerialiser qrSerialiser;
        private readonly ITicketJsonModelAdapter ticketAdapter; 
        private readonly LottoPackJsonModelAdapter lottoPackAdapter;
        private readonly TicketStorage savedNumbers;
        private readonly ILottoPackProvider lottoPackProvider;
        private readonly LottoPackQrJsonProvider lottoPackQrJsonProvider;
        /// <summary>
        /// TypeNameHandling.All writes .NET type names into the JSON, so derived ticket and board
        /// types come back as themselves. Renaming or moving those types breaks reading of older
        /// saved data.
        /// </summary>
        private readonly JsonSerializerSettings settings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.All
        };

        public TicketBuilderRepository(IPersistentStorage storage, ILottoPackProvider lottoPackProvider)
        {
            this.storage = storage;
            this.lottoPackProvider = lottoPackProvider;
            qrDataProcessor = new QRDataProcessor();
            ticketAdapter = new TicketJsonModelAdapter();
            lottoPackAdapter = new LottoPackJsonModelAdapter();
            qrSerialiser = new QRTicketSerialiser();
            savedNumbers = new TicketStorage(storage);
            lottoPackQrJsonProvider = new LottoPackQrJsonProvider();
        }

        public Domain.ITicket GetTicket()
        {
            var serialisedTicket = storage.GetSavedTicket();

            // If nothing is stored, or the ticket was reset, this returns null rather than
            // throwing an exception.
            if (string.IsNullOrEmpty(serialisedTicket))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<Domain.Ticket>(serialisedTicket, settings);
        }

        public void SetTicket(ITicket ticket)
        {
            var serialisedTicket = JsonConvert.SerializeObject(ticket, settings);
            storage.UpdateTicket(serialisedTicket);
        }

        public void ResetTicket()
        {
            // An empty string makes GetTicket return null afterwards.
            storage.UpdateTicket("");
        }

        public string GetEncodedQR(ITicket ticket)
        {
            // Converts, serialises with default settings and encodes; the stored JSON with type
            // names is not used here.
            var dataTicket = ticketAdapter.Convert(ticket);
            var json = qrSerialiser.SerialiseToJson(dataTicket);
            return qrDataProcessor.GenerateEncodedQR(json);
        }

        public string GetEncodedQR(LottoPack pack)
        {
            // Only the pack name is used; an unknown name encodes an empty string.
            var json = lottoPackQrJsonProvider.ObtainForPack(pack.Name);
            return qrDataProcessor.GenerateEncodedQR(json);
        }

        public bool SaveCurrentTicketWithName(string name)
        {
            var nameIsDuplicate = IsNameDuplicate(name);

            if (!nameIsDuplicate)
            {
                // Saves the ticket currently held in storage, not one passed in.
                savedNumbers.AddSavedTicket(new SavedTicket(name, GetTicket() as Domain.Ticket));
            }

            // True means the ticket was saved; false means the name was already taken.
            return !nameIsDuplicate;
        }

        public List<ISavedTicket> GetSavedTickets()
        {
            return savedNumbers.GetSavedTickets();
        }

        public void RemoveSavedTicket(string name)
        {
            savedNumbers.RemoveSavedTicket(name);
        }

        public List<LottoPack> GetLottoPacks()
        {
            return lottoPackProvider.GetPacks();
        }

        public void RemoveSavedPackTicket(string name)
        {
            savedNumbers.RemoveSavedPackTicket(name);
        }

        public void SetLottoPack(LottoPack lottoPack)
        {
            var serialisedPack = JsonConvert.SerializeObject(lottoPack, settings);
            storage.UpdateLottoPack(serialisedPack);
        }

        public LottoPack GetLottoPack()
        {
            var serialisedPack = storage.GetSavedLottoPack();

            if (string.IsNullOrEmpty(serialisedPack))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<LottoPack>(serialisedPack, settings);
        }

        public bool SaveCurrentLottoPackWithName(string name)
        {
            // Pack names are checked against the same saved-ticket names, so a pack cannot reuse a
            // ticket's name.
            var nameIsDuplicate = IsNameDuplicate(name);

            if (!nameIsDuplicate)
            {
                savedNumbers.AddSavedPack(new SavedLottoPackTicket(name, GetLottoPack()));
            }

            return !nameIsDuplicate;
        }

        private bool IsNameDuplicate(string name)
        {
            // The comparison ignores case, so 'Mine' clashes with 'MINE'. A null name throws.
            return savedNumbers.GetSavedTickets().Any(t => t.Name.ToLower() == name.ToLower());
        }
    }
}
