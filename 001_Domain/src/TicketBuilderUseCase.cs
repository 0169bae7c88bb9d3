/*
 * Ticket builder use case. It forwards ticket, QR, saved-ticket and lotto pack calls to the ticket
 * builder repository and adds three pieces of its own logic. It generates auto picks with
 * System.Random, drops saved lotto pack tickets when the packs feature is off, and logs QR saves
 * as rating events. When that count equals three, it asks the store reviewer for a review.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain.Features;
using Plugin.StoreReview.Abstractions;

namespace Domain
{
    public class TicketBuilderUseCase : ITicketBuilderUseCase
    {
        /// <summary>
        /// A review is requested only when the logged count equals this exactly, so a count of 2 or
        /// 4 never prompts.
        /// </summary>
        private const int triggersForQRGeneratedReviewPrompt = 3;

        private readonly IRepository repository;
        /// <summary>
        /// Taken from the repository once at construction. The whole repository is kept as well,
        /// for the rating event calls.
        /// </summary>
        private readonly ITicketBuilderRepository ticketBuilderRepository;
        private readonly IFeatureDecisions features;
        private readonly IStoreReview storeReviewer;

        public TicketBuilderUseCase(IRepository repository, IFeatureDecisions features, IStoreReview storeReviewer)
        {
            this.repository = repository;
            this.ticketBuilderRepository = repository.TicketBuilderRepository;
            this.features = features;
            this.storeReviewer = storeReviewer;
        }

        public ITicket GetTicket()
        {
            return ticketBuilderRepository.GetTicket();
        }

        public void ResetTicket()
        {
            ticketBuilderRepository.ResetTicket();
        }

        public void SaveTicket(ITicket ticket)
        {
            ticketBuilderRepository.SetTicket(ticket);
        }

        public List<int> GenerateAutoPick(int min, int max, int count)
        {
            var result = new List<int>(count);
            // Random.Next treats its upper bound as exclusive, so min 1 and max 49 become Next(1,
            // 50).
            max++; // Inclusive.

            var numberGenerator = new Random();
            for (var i = 0; i < count; i++)
            {
                var number = numberGenerator.Next(min, max);
                // Redraws until the number is unseen, so the results are distinct. count must not
                // exceed max - min + 1: with a range of 1 to 49, at most 49 numbers can be drawn.
                while (result.Contains(number))
                {
                    number = numberGenerator.Next(min, max);
                }

                result.Add(number);
            }

            // Sorted ascending before returning: draws of 42, 7 and 19 come back as 7, 19, 42.
            result.Sort();
            return result;
        }

        public List<int> GeneratePickGameAutoPick(Game game, bool isStraightPlayType)
        {
            // Pick3 gives 3 digits, Pick4 gives 4, and any other game gives 2.
            var count = 2;

            if(game == Game.Pick3)
            {
                count = 3;
            }

            if(game == Game.Pick4)
            {
                count = 4;
            }

            if(!isStraightPlayType)
            {
                return GeneratePickGameAutoPickNonStraight(0, 9, count);
            }

            return GeneratePickGameAutoPickForStraight(0, 9, count);
        }

        private List<int> GeneratePickGameAutoPickForStraight(int min, int max, int count)
        {
            var result = new List<int>(count);
            var numberGenerator = new Random();

            while(result.Count < count)
            {
                // Digits 0 to 9 with repeats allowed, because max + 1 is the exclusive bound.
                var number = numberGenerator.Next(min, max + 1);
                result.Add(number);
            }

            return result;
        }

        private List<int> GeneratePickGameAutoPickNonStraight(int min, int max, int count)
        {
            var result = new List<int>(count);
            var numberGenerator = new Random();

            for(var index = 0; index < count; index++)
            {
                var number = numberGenerator.Next(min, max + 1);
                // Only the last digit is constrained: it is redrawn while all earlier digits equal
                // it, so the pick is never one repeated digit. For a two-digit pick starting with
                // 5, the second digit is redrawn until it is not 5.
                if(index == count - 1)
                {
                    while(result.TrueForAll(numberInArray => numberInArray == number))
                    {
                        number = numberGenerator.Next(min, max + 1);
                    }
                }

                result.Add(number);
            }

            return result;
        }

        public string GetEncodedQR(ITicket ticket)
        {
            return ticketBuilderRepository.GetEncodedQR(ticket);
        }

        public string GetEncodedQR(LottoPack pack)
        {
            return ticketBuilderRepository.GetEncodedQR(pack);
        }

        public List<ISavedTicket> GetSavedTickets()
        {
            var savedTickets = ticketBuilderRepository.GetSavedTickets();

            // With lotto packs turned off, pack tickets are removed and all other saved tickets
            // pass through unchanged.
            if (!features.AreLottoPacksEnabled())
            {
                return GetTicketsWithoutPacks(savedTickets);
            }

            return savedTickets;
        }

        private List<ISavedTicket> GetTicketsWithoutPacks(List<ISavedTicket> savedTickets)
        {
            // Filters by runtime type with is, so subclasses of SavedLottoPackTicket are removed
            // too.
            return savedTickets.Where(t => !(t is SavedLottoPackTicket)).ToList();
        }

        public bool SaveCurrentTicketWithName(string name)
        {
            return ticketBuilderRepository.SaveCurrentTicketWithName(name);
        }

        public void RemoveSavedTicket(string name)
        {
            ticketBuilderRepository.RemoveSavedTicket(name);
        }

        public void RemoveSavedPackTicket(string name)
        {
            ticketBuilderRepository.RemoveSavedPackTicket(name);
        }

        public List<LottoPack> GetLottoPacks()
        {
            return ticketBuilderRepository.GetLottoPacks();
        }

        public void SaveLottoPack(LottoPack pack)
        {
            ticketBuilderRepository.SetLottoPack(pack);
        }

        public bool SaveCurrentLottoPackWithName(string name)
        {
            return ticketBuilderRepository.SaveCurrentLottoPackWithName(name);
        }

        /// <summary>
        /// As async void, this method returns to its caller at the first incomplete await, and the
        /// caller cannot await the review request.
        /// </summary>
        public async void TriggerAppReviewEvent()
        {
            // The event is logged first, then the count for the same name is compared with the
            // threshold.
            repository.LogRatingEvent("Save QR");
            if (repository.GetRatingEventTriggerAmount("Save QR") == triggersForQRGeneratedReviewPrompt)
            {
                await storeReviewer.RequestReview(IsTestMode());
            }
        }

        /// <summary>
        /// Always returns false, so every review request is made outside test mode.
        /// </summary>
        private static bool IsTestMode()
        {
            return false;
        }
    }
}
