/*
 * Winning numbers use case. It forwards result and win tracker queries to the winning numbers
 * repository and builds selectable draw dates per game from weekday rules. It fetches Pick 2, 3
 * and 4 results concurrently. It assembles banners, caching text banners in the shared runtime
 * storage while fetching jackpot banners on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public class WinningNumbersUseCase : IWinningNumbersUseCase
    {
        private IWinningNumbersRepository winningNumbersRepository;
        private readonly IDateGenerator dateGenerator;
        private readonly IDrawDaysOfWeekProvider drawDaysProvider;
        private readonly RuntimeStorage runtimeStorage;

        public WinningNumbersUseCase(IRepository repository, IDateGenerator dateGenerator, IDrawDaysOfWeekProvider drawDaysProvider, RuntimeStorage runtimeStorage)
        {
            this.winningNumbersRepository = repository.WinningNumbersRepository;
            this.dateGenerator = dateGenerator;
            this.drawDaysProvider = drawDaysProvider;
            this.runtimeStorage = runtimeStorage;
        }

        public Task<TrackedWinners> GetWinTrackerAsync()
        {
            return winningNumbersRepository.GetWinTrackerAsync();
        }

        public Task<WinningNumbers> GetWinningNumbersAsync(string gameName, string date = null)
        {
            return winningNumbersRepository.GetWinningNumbersAsync(gameName, date);
        }

        public List<DateTime> GetDrawDates(Game game, DateTime latestDraw)
        {
            // Each supported game gets one year of dates from the latest draw plus Covid19
            // extension dates, both built from that game's own weekday set. Any other game gets an
            // empty list.
            switch (game)
            {
                case Game.LottoMax:
                case Game.WesternMax:
                    // Tuesday dates before the Max2 release cutoff are dropped, and dates on every
                    // other weekday pass.
                    var additionalMaxDates = dateGenerator.GenerateOneYearOfDates(drawDaysProvider.ObtainForMaxGames(), latestDraw)
                        .Where(d => d.DayOfWeek != DayOfWeek.Tuesday || IsAfterLottoMax2Release(d)).ToList();

                    // Extension dates go through StripInvalidMax2Dates instead of the Tuesday
                    // filter. They are then appended after the yearly dates, with no sorting or
                    // duplicate removal here.
                    var covid19ExtensionDates = dateGenerator.GenerateCovid19ExtensionDates(
                        drawDaysProvider.ObtainForMaxGames(), latestDraw);

                    var strippedOutInvalidMax2Dates = dateGenerator.StripInvalidMax2Dates(covid19ExtensionDates);

                    additionalMaxDates.AddRange(strippedOutInvalidMax2Dates);
                    return additionalMaxDates;
                case Game.Lotto649:
                case Game.Western649:
                    var additionalSix49Dates = dateGenerator.GenerateOneYearOfDates(drawDaysProvider.ObtainForSix49Games(), latestDraw);
                    // Same pattern without Max2 filtering: yearly dates, then extension dates, for
                    // the 649 weekdays.
                    additionalSix49Dates.AddRange(dateGenerator.GenerateCovid19ExtensionDates(drawDaysProvider.ObtainForSix49Games(), latestDraw));
                    return additionalSix49Dates;
                case Game.DailyGrand:
                    var additionalDailyGrandDates = dateGenerator.GenerateOneYearOfDates(drawDaysProvider.ObtainForDailyGrand(), latestDraw);
                    additionalDailyGrandDates.AddRange(dateGenerator.GenerateCovid19ExtensionDates(drawDaysProvider.ObtainForDailyGrand(), latestDraw));
                    return additionalDailyGrandDates;
                // Pick2 and PokerLotto use the all-weekdays set.
                case Game.Pick2 :
                case Game.PokerLotto:
                    var additionalDates = dateGenerator.GenerateOneYearOfDates(drawDaysProvider.ObtainForAllWeekDays(), latestDraw);
                    additionalDates.AddRange(dateGenerator.GenerateCovid19ExtensionDates(drawDaysProvider.ObtainForAllWeekDays(), latestDraw));
                    return additionalDates;
            }
            return new List<DateTime>();
        }

        private static bool IsAfterLottoMax2Release(DateTime d)
        {
            // Inclusive comparison against midnight, so any time on the cutoff day itself counts
            // as after release.
            return d >= new DateTime(2019, 5, 14);
        }

        public List<Game> GetWinningNumbersAvailableGames()
        {
            // Fixed list, in which Pick appears once rather than as Pick2, Pick3 and Pick4.
            return new List<Game>
            {
                Game.LottoMax,
                Game.Lotto649,
                Game.DailyGrand,
                Game.Western649,
                Game.PokerLotto,
                Game.Pick,
                Game.Keno,
                Game.WesternMax,
            };
        }

        public async Task<List<WinningNumbers>> GetPickFamilyWinningNumbersAsync(string date = null)
        {
            // The three requests run concurrently. Task.WhenAll keeps input order, so results come
            // back as Pick 2, Pick 3, Pick 4, and a failure in any request fails the whole call.
            var winningNumbers = await Task.WhenAll(new List<Task<WinningNumbers>>
                {
                    GetWinningNumbersAsync("Pick 2", date),
                    GetWinningNumbersAsync("Pick 3", date),
                    GetWinningNumbersAsync("Pick 4", date),
                }
            );

            return winningNumbers.ToList();
        }

        public Task<List<WinningNumbers>> GetKenoWinningNumbersAsync(int drawNumber, int numberOfResults)
        {
            // The end argument is drawNumber + numberOfResults - 1: draw 100 with 5 results passes
            // 100 and 104.
            return winningNumbersRepository
                .GetWinningNumbersByDrawNumberAsync("Keno", drawNumber, drawNumber + numberOfResults - 1);
        }

        public async Task<List<WinningNumbersBanner>> GetBannersAsync()
        {
            var textBanners = runtimeStorage.WinningNumbersTextBanners;
            // A null entry means the text banners are not loaded yet. Once fetched, they are kept
            // in the shared runtime storage and reused on later calls.
            if (textBanners == null)
            {
                textBanners = await winningNumbersRepository.GetTextBannersAsync();
                runtimeStorage.WinningNumbersTextBanners = textBanners;
            }

            // Jackpot banners are not cached and are requested on every call.
            var jackpotBanners = await winningNumbersRepository.GetJackpotBannersAsync();
            var banners = new List<WinningNumbersBanner>();

            // Text banners come first, then jackpot banners, and the empty list only starts the
            // chain.
            return banners.Concat(textBanners).Concat(jackpotBanners).ToList();
        }
    }
}
