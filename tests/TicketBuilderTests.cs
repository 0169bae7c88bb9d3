/*
 * Drives the ticket builder presenters the way the phone screens do, and checks the summary rows
 * and the QR payload for each game. BuilderScreen implements every builder view interface and
 * keeps the last value each presenter pushed, so one instance can serve the board, number, extra,
 * draws, summary and QR presenters in turn. The presenters share the ticket model held by the use
 * cases: tests reset it with ResetTicketModel, and each new presenter then reads and changes the
 * same ticket. Finish ends a flow by decoding the QR, and payloads are compared as compact JSON,
 * so property order counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Domain;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.StoreReview;
using Presentation;
using Xunit;

namespace Tests
{
    /// <summary>Every builder screen's view, recording what the presenters show.</summary>
    class BuilderScreen : IBoardSelectionView, INumberSelectionView, IGrandNumberView, IExtraSelectionView, IDrawsSelectionView,
        ITicketSummaryView, IQRGenerationView, IBoardSelectionKenoView, IBoardSelectionPickView
    {
        /// <summary>
        /// Opened records which screen the number presenter asked for next, "board", "grand" or
        /// "done", and PickNumbers steers by it.
        /// </summary>
        public string Cost, Total, Qr, Wager, Opened;
        /// <summary>
        /// Both enable/disable pairs below write this one flag, whichever interface the presenter
        /// calls through.
        /// </summary>
        public bool NextEnabled;
        public int Boards, Extras;
        public BoardSelectionGameViewModel SelectedGame;
        public ITicketSummaryViewModel Summary;
        public void SetupMaxBoards(int min, int max) { }
        public void UpdateTotalCost(string total) => Cost = total;
        public void SetCurrentBoards(int count) => Boards = count;
        public void SetSelectedGame(BoardSelectionGameViewModel gameViewModel) => SelectedGame = gameViewModel;
        public void UpdateNumberTray(List<int> numbers) { }
        public void DidFinishSelection(List<int> selectedNumbers) { }
        public void ClearNumbers() { }
        public void OpenNewNumberPicker() => Opened = "board";
        public void NavigateToNextScreen() => Opened = "done";
        public void OpenGrandNumberPicker() => Opened = "grand";
        public void EnableNextButton() => NextEnabled = true;
        public void DisableNextButton() => NextEnabled = false;
        public void EnableNext() => NextEnabled = true;
        public void DisableNext() => NextEnabled = false;
        public void RestoreNumberSelection(List<int> selectedNumbers) { }
        public void DisplayGrandNumber(int grandNumber) { }
        public void ClearGrandNumber() { }
        public void SetExtraSelection(int value) => Extras = value;
        public void SetDrawSelection(int value) { }
        public void DisplaySummary(ITicketSummaryViewModel ticketViewModel) => Summary = ticketViewModel;
        public void SetTotalCost(string total) => Total = total;
        public void DisplayQR(string encodedQR) => Qr = encodedQR;
        public void SetWager(string wager) => Wager = wager;
        public void SelectPickGame(Game game) { }
        public void SelectPlayType(PickPlayType playType) { }
        public void SelectWager(int wager) { }

        /// <summary>
        /// Flattens the summary into "title value" for value rows and "--" for any other row, such
        /// as dividers, joined with "|".
        /// </summary>
        public string Rows => string.Join("|", Summary.BreakdownRows.Select(r => r is TicketSummaryBreakdownRowValue v ? $"{v.TitleColumnText} {v.ValueColumnText}" : "--"));

        /// <summary>
        /// The number screens as the phone runs them: the taps on the first board (and grand number 4),
        /// auto pick on every later board and grand number.
        /// </summary>
        public void PickNumbers(IUseCases useCases, BoardSelectionGameViewModel game, params int[] taps)
        {
            // The same screen serves as the board view and, after SetNumberSelectionView, as the
            // number view.
            var numbers = new NumberSelectionPresenter(this, useCases, game);
            numbers.SetNumberSelectionView(this);
            // Taps go through the picker delegate, so the game's limits apply: a tap beyond the
            // count is refused, and a repeated tap takes a number off.
            var picker = new NumberPickerDelegate(numbers, new NumberSelectionViewModel(game.MainGame));
            foreach (var number in taps) { picker.TapNumber(number); }
            // A DailyGrand used only to give the grand number picker its view model.
            var grandGame = new DailyGrand { NumberSelection = new NumberSelection(new GrandNumberSelector(), null) };
            while (true)
            {
                // Each board must be complete before Next: the taps fill board one, and an auto
                // pick fills each later board.
                Assert.True(NextEnabled);
                numbers.OnNextTapped(false);
                // For DailyGrand, Next on a board opens the grand picker, which starts with Next
                // disabled until a grand number is chosen.
                if (Opened == "grand")
                {
                    numbers.SetGrandNumberSelectionView(this);
                    Assert.False(NextEnabled);
                    if (numbers.GetCurrentBoardIndex() == 0) { new GrandNumberPickerDelegate(numbers, new NumberSelectionViewModel(grandGame), this).TapNumber(4); }
                    else { numbers.OnAutoPickTapped(true); }
                    Assert.True(NextEnabled);
                    numbers.OnNextTapped(true);
                }
                // After the last board the presenter asks to move on, which ends the loop.
                if (Opened == "done") { return; }
                // Re-applies the current board index as the next board is shown; that board starts
                // empty, so Next stays disabled until the auto pick fills it.
                numbers.SetCurrentBoardIndex(numbers.GetCurrentBoardIndex());
                Assert.False(NextEnabled);
                numbers.OnAutoPickTapped(false);
            }
        }

        /// <summary>Extras, draws, summary and QR screens; saves under the name if one is given; gives the decoded QR.</summary>
        public JObject Finish(IUseCases useCases, int extras, int draws, string name = null)
        {
            var extraSelection = new ExtraSelectionPresenter(this, useCases);
            // Restoring first brings back the extra count already on the ticket before the new
            // count is applied.
            extraSelection.RestoreExtraSelection();
            extraSelection.OnExtrasChanged(extras);
            new DrawsPresenter(this, useCases).OnDrawsChanged(draws);
            // Constructed only for its side effect: it pushes the summary into Summary through
            // DisplaySummary.
            new TicketSummaryPresenter(this, useCases);
            var qr = new QRGenerationPresenter(this, useCases);
            // SetTotalCost runs before FetchGeneratedQR, so Total holds the ticket total and Qr
            // the encoded payload.
            qr.SetTotalCost();
            qr.FetchGeneratedQR();
            // The save must succeed, so a refused name fails the test here.
            if (name != null) { Assert.True(qr.SaveCurrentQRWithName(name)); }
            return Decode(Qr);
        }

        /// <summary>What the scanner does: drop "28", URL-safe Base64, raw inflate, Latin-1.</summary>
        public static JObject Decode(string qr)
        {
            Assert.StartsWith("28", qr);
            // Swaps the URL-safe characters back to standard Base64; the decoded bytes are raw
            // deflate with no zlib header, which DeflateStream reads directly.
            var bytes = Convert.FromBase64String(qr.Substring(2).Replace('-', '+').Replace('_', '/'));
            using var reader = new StreamReader(new DeflateStream(new MemoryStream(bytes), CompressionMode.Decompress), Encoding.Latin1);
            return JObject.Parse(reader.ReadToEnd());
        }

        /// <summary>An auto-picked board: distinct numbers from 1 to max, sorted.</summary>
        public static string AutoPicks(JToken picks, int count, int max)
        {
            // Auto picks are random, so only their shape is checked, and the exact compact JSON is
            // returned to be spliced into the expected payload.
            var numbers = picks.Values<int>().ToList();
            Assert.Equal(count, numbers.Distinct().Count());
            Assert.Equal(numbers.OrderBy(n => n), numbers);
            Assert.All(numbers, n => Assert.InRange(n, 1, max));
            return picks.ToString(Formatting.None);
        }
    }

    public class TicketBuilderTests
    {
        /// <summary>
        /// Both sides are reserialised compactly, so whitespace in the expected text is ignored but
        /// key order is not.
        /// </summary>
        static void AssertPayload(string expected, JObject payload) =>
            Assert.Equal(JObject.Parse(expected).ToString(Formatting.None), payload.ToString(Formatting.None));

        [Fact]
        public async Task LottoMaxPlayedWithWesternMaxGivesAPlayBothQr()
        {
            using var app = await TestApp.StartAsync();
            var screen = new BuilderScreen();
            var main = new PurchaseMainSelectionPresenter(app.UseCases);
            main.ResetTicketModel();
            var game = main.GetLottoMaxBoardSelectionViewModel();
            var boards = new BoardSelectionPresenter(screen, app.UseCases, game);

            // Selecting the full view model plays both games, and the payload carries "pBth":"t".
            boards.OnGameSelected(game);
            boards.OnBoardsChanged(2);
            // Two boards at $7 each when both games are played.
            Assert.Equal("$14", screen.Cost);
            // The eighth tap is refused; a second tap on 45 takes it off.
            screen.PickNumbers(app.UseCases, game, 45, 3, 17, 8, 30, 22, 11, 12, 45, 40);
            var payload = screen.Finish(app.UseCases, extras: 1, draws: 2);

            // Worked total: $14 for the boards plus $2 for the extra is $16 a draw, and 2 draws
            // make $32.
            Assert.Equal("LOTTO MAX & WESTERN MAX $14.00|EXTRA x1 $2.00|--|Ticket Cost $16.00|Draws x2|--|Total $32.00", screen.Rows);
            Assert.Equal(new[] { "3", "8", "11", "17", "22", "30", "40" }, screen.Summary.Boards[0].Numbers);
            Assert.Equal("$32.00", screen.Total);
            // Board two holds seven distinct auto-picked numbers from 1 to 50.
            var auto = BuilderScreen.AutoPicks(payload["bds"][1]["pks"], 7, 50);
            AssertPayload($$"""{"gN":"LottoMax","bcID":1,"bvID":1,"cst":32,"nD":2,"cbo":"f","pBth":"t","nXt":1,"bds":[{"pks":[3,8,11,17,22,30,40],"qp":"f"},{"pks":{{auto}},"qp":"f"}]}""", payload);
        }

        [Fact]
        public async Task Lotto649WithWestern649KeepsTheBoardsChosenBeforeTheGame()
        {
            using var app = await TestApp.StartAsync();
            var screen = new BuilderScreen();
            var main = new PurchaseMainSelectionPresenter(app.UseCases);
            main.ResetTicketModel();
            var game = main.GetLotto649BoardSelectionViewModel();
            var boards = new BoardSelectionPresenter(screen, app.UseCases, game);

            // The screen opens on a reset ticket: one board, the main game.
            boards.RestorePreviousBoardSelection();
            Assert.Equal(1, screen.Boards);
            Assert.Equal(Game.Lotto649, screen.SelectedGame.MainGame.Game);
            Assert.Null(screen.SelectedGame.SecondaryGame);
            // Three main-game boards at $3 each give $9.
            boards.OnBoardsChanged(3);
            Assert.Equal("$9", screen.Cost);
            // Adding the secondary game raises the cost to $12, $4 a board, and keeps the three
            // boards.
            boards.OnGameSelected(game);
            Assert.Equal("$12", screen.Cost);
            boards.RestorePreviousBoardSelection();
            Assert.Equal(3, screen.Boards);
            Assert.Same(game, screen.SelectedGame);
            // The taps arrive unsorted, and board one is listed in the payload as 1,2,3,4,5,49.
            screen.PickNumbers(app.UseCases, game, 49, 1, 2, 3, 4, 5);
            var payload = screen.Finish(app.UseCases, extras: 2, draws: 1);

            // Worked total: $12 plus $4 for two extras is $16, and one draw keeps the total at
            // $16.
            Assert.Equal("LOTTO 6/49 & WESTERN 649 $12.00|EXTRA x2 $4.00|--|Ticket Cost $16.00|Draws x1|--|Total $16.00", screen.Rows);
            var second = BuilderScreen.AutoPicks(payload["bds"][1]["pks"], 6, 49);
            var third = BuilderScreen.AutoPicks(payload["bds"][2]["pks"], 6, 49);
            AssertPayload($$"""{"gN":"Lotto649","bcID":1,"bvID":1,"cst":16,"nD":1,"cbo":"f","pBth":"t","nXt":2,"bds":[{"pks":[1,2,3,4,5,49],"qp":"f"},{"pks":{{second}},"qp":"f"},{"pks":{{third}},"qp":"f"}]}""", payload);
        }

        [Fact]
        public async Task DailyGrandCarriesAGrandNumberOnEachBoard()
        {
            using var app = await TestApp.StartAsync();
            var screen = new BuilderScreen();
            var main = new PurchaseMainSelectionPresenter(app.UseCases);
            main.ResetTicketModel();
            var game = main.GetDailyGrandBoardSelectionViewModel();
            var boards = new BoardSelectionPresenter(screen, app.UseCases, game);

            boards.OnGameSelected(game);
            boards.OnBoardsChanged(2);
            // $3 a board, so 2 boards give $6.
            Assert.Equal("$6", screen.Cost);
            // Five taps fill board one as 1,5,20,33,49, and PickNumbers gives it grand number 4;
            // board two and its grand number are auto-picked.
            screen.PickNumbers(app.UseCases, game, 5, 49, 20, 1, 33);
            var payload = screen.Finish(app.UseCases, extras: 1, draws: 3);

            // Worked total: $6 plus a $1 extra is $7 a draw, and 3 draws make $21.
            Assert.Equal("DAILY GRAND $6.00|EXTRA x1 $1.00|--|Ticket Cost $7.00|Draws x3|--|Total $21.00", screen.Rows);
            Assert.Equal("4", ((DailyGrandNumbers)screen.Summary.Boards[0]).GrandNumber);
            var auto = BuilderScreen.AutoPicks(payload["bds"][1]["pks"], 5, 49);
            var grand = (int)payload["bds"][1]["gdN"];
            // The random grand number is only range-checked, from 1 to 7, then spliced into the
            // expected payload.
            Assert.InRange(grand, 1, 7);
            AssertPayload($$"""{"gN":"DailyGrand","bcID":1,"bvID":1,"cst":21,"nD":3,"cbo":"f","nXt":1,"bds":[{"pks":[1,5,20,33,49],"qp":"f","gdN":4},{"pks":{{auto}},"qp":"f","gdN":{{grand}}}]}""", payload);
        }

        [Fact]
        public async Task KenoPlaysTheWagerOnTheChosenNumberOfSpots()
        {
            using var app = await TestApp.StartAsync();
            var screen = new BuilderScreen();
            var main = new PurchaseMainSelectionPresenter(app.UseCases);
            main.ResetTicketModel();
            var game = main.GetKenoBoardSelectionViewModel();
            var keno = new BoardSelectionKenoPresenter(screen, app.UseCases);

            keno.OnWagerSelected(2);
            keno.OnNumbersToPlaySelected(4);
            // The cost shown is the $2 wager, whatever the number of spots.
            keno.RestoreSelectedWager();
            Assert.Equal("$2", screen.Cost);
            Assert.Equal("$2", screen.Wager);
            // The phone sizes the Keno picker to the spots chosen.
            ((VariableNumberSelector)game.MainGame.NumberSelection.NumberSelector).AmountOfNumbersToSelect = 4;
            // With four spots, 80, 1, 33 and 12 are kept and 5 is refused; the payload sorts them
            // to 1,12,33,80.
            screen.PickNumbers(app.UseCases, game, 80, 1, 33, 12, 5);
            // Keno offers 99 draw choices, unlike the five that Pick games offer.
            Assert.Equal(99, new DrawsPresenter(screen, app.UseCases).GetDrawsRange().Count);
            var payload = screen.Finish(app.UseCases, extras: 0, draws: 3);

            // Worked total: $2 a draw with no extras row, times 3 draws, is $6; the payload adds
            // "nP" for the spots and "wG" for the wager.
            Assert.Equal("KENO $2.00|--|Ticket Cost $2.00|Draws x3|--|Total $6.00", screen.Rows);
            AssertPayload("""{"gN":"Keno","bcID":1,"bvID":1,"cst":6,"nD":3,"nP":4,"wG":2,"bds":[{"pks":[1,12,33,80],"qp":"f"}]}""", payload);
        }

        [Fact]
        public async Task PickGamesKeepTheDigitOrderPlayTypeAndWager()
        {
            using var app = await TestApp.StartAsync();
            var screen = new BuilderScreen();
            new PurchaseMainSelectionPresenter(app.UseCases).ResetTicketModel();
            var pick = new BoardSelectionPickPresenter(screen, app.UseCases);

            // Pick 3: straight, $5, one digit tapped per column (the third changed once).
            pick.OnGameSelected(Game.Pick3);
            // Next stays disabled until both a play type and a wager are chosen.
            Assert.False(screen.NextEnabled);
            pick.OnPlayTypeSelected("STRAIGHT");
            pick.OnWagerSelected(5);
            Assert.True(screen.NextEnabled);
            Assert.Equal("$5", screen.Cost);
            var game = pick.GetViewModelForGame(Game.Pick3);
            var numbers = new NumberSelectionPresenter(screen, app.UseCases, game);
            var columns = new NumberSelectionWithPickTypeViewModel(game.MainGame, PickPlayType.Straight);
            var picker = new PickGameNumberPickerDelegate(numbers, columns);
            // The columns end as 7, 7 and 2: column 2 is tapped 3, then 3 again, then 2.
            foreach (var (digit, column) in new[] { (7, 1), (7, 0), (3, 2), (3, 2), (2, 2) }) { picker.TapNumberInColumn(digit, column); }
            numbers.OnNextTapped(false);
            // Pick games offer draws of 1, 2, 5, 10 and 25.
            Assert.Equal(new[] { 1, 2, 5, 10, 25 }, new DrawsPresenter(screen, app.UseCases).GetDrawsRange());
            var pick3 = screen.Finish(app.UseCases, extras: 1, draws: 2);
            // Worked total: $5 plus a $1 extra is $6, and 2 draws make $12.
            Assert.Equal("PICK 3 $5.00|EXTRA x1 $1.00|--|Ticket Cost $6.00|Draws x2|--|Total $12.00", screen.Rows);
            AssertPayload("""{"gN":"Pick3","bcID":1,"bvID":1,"cst":12,"nD":2,"nXt":1,"bds":[{"wg":5,"bt":"Straight","pks":[7,7,2],"qp":"f"}]}""", pick3);
            // Searched by row: the first divider sits below the extra row, which the same ticket
            // without the extra no longer shows.
            var withExtra = screen.Summary.BreakdownRows;
            screen.Finish(app.UseCases, extras: 0, draws: 2);
            // IndexOf finds a newly made divider, so dividers compare equal by value; index 2
            // comes after the game row and the extra row.
            Assert.Equal(2, withExtra.IndexOf(new TicketSummaryBreakdownRowLine()));
            Assert.Equal(-1, screen.Summary.BreakdownRows.IndexOf(withExtra[1]));

            // Pick 2 and Pick 4 (box) by the pick auto pick.
            foreach (var (pickGame, playType, digits) in new[] { (Game.Pick2, PickPlayType.NoPlayType, 2), (Game.Pick4, PickPlayType.Box, 4) })
            {
                // The same pick presenter and ticket are reused: Pick2 needs no play type, and
                // Pick4 is set to Box.
                pick.OnGameSelected(pickGame);
                if (playType != PickPlayType.NoPlayType) { pick.OnPlayTypeSelected(playType); }
                Assert.True(screen.NextEnabled);
                numbers = new NumberSelectionPresenter(screen, app.UseCases, pick.GetViewModelForGame(pickGame));
                numbers.OnPickGameAutoPickTapped(playType != PickPlayType.Box);
                numbers.OnNextTapped(false);
                var payload = screen.Finish(app.UseCases, extras: 0, draws: 5);
                // The auto-picked digits are random, so only their count and the 0 to 9 range are
                // checked before they are spliced into the expected board.
                var picks = payload["bds"][0]["pks"].Values<int>().ToList();
                Assert.Equal(digits, picks.Count);
                Assert.All(picks, d => Assert.InRange(d, 0, 9));
                // Only the Box board carries a "bt" play-type key.
                var expectedBoard = playType == PickPlayType.Box ? $$"""{"bt":"Box","pks":[{{string.Join(",", picks)}}],"qp":"f"}""" : $$"""{"pks":[{{string.Join(",", picks)}}],"qp":"f"}""";
                // Five draws cost $10 for Pick2 and $5 for Pick4, which is $2 and $1 a draw.
                AssertPayload($$"""{"gN":"{{pickGame}}","bcID":1,"bvID":1,"cst":{{(pickGame == Game.Pick2 ? 10 : 5)}},"nD":5,"nXt":0,"bds":[{{expectedBoard}}]}""", payload);
            }
        }

        [Fact]
        public async Task ExtrasAreCappedAtTheBoardCountWhenBoardsAreRemoved()
        {
            using var app = await TestApp.StartAsync();
            var screen = new BuilderScreen();
            var main = new PurchaseMainSelectionPresenter(app.UseCases);
            main.ResetTicketModel();
            var game = main.GetLottoMaxBoardSelectionViewModel();
            var boards = new BoardSelectionPresenter(screen, app.UseCases, game);

            // A view model built from MainGame alone plays LottoMax without its secondary game.
            boards.OnGameSelected(new BoardSelectionGameViewModel(game.MainGame));
            boards.OnBoardsChanged(3);
            // A separate extras presenter working on the same ticket sets three extras.
            new ExtraSelectionPresenter(screen, app.UseCases).OnExtrasChanged(3);
            // Three boards plus three $1 extras give $18, so each main-game board costs $5.
            Assert.Equal("$18", screen.Cost);
            // Dropping to one board must cap the three extras at one.
            boards.OnBoardsChanged(1);
            var extras = new ExtraSelectionPresenter(screen, app.UseCases);
            extras.RestoreExtraSelection();

            Assert.Equal(1, screen.Extras);
            // One $5 board plus the single remaining $1 extra gives $6.
            Assert.Equal("$6", screen.Cost);
            // The options run from 0 up to the board count.
            Assert.Equal(new[] { 0, 1 }, extras.GenerateExtraSelectionOptions());
            Assert.Equal("You can add an EXTRA for each board played. Each EXTRA is $1.", extras.ExtraCostText);
        }

        [Fact]
        public async Task ASecondSaveUnderTheSameNameIsRefusedAndTheThirdSaveAsksForAReview()
        {
            using var app = await TestApp.StartAsync();
            var screen = new BuilderScreen();
            new PurchaseMainSelectionPresenter(app.UseCases).ResetTicketModel();
            // A Pick2 selection with no numbers is enough to save, because only the names and the
            // review count matter here.
            new BoardSelectionPickPresenter(screen, app.UseCases).OnGameSelected(Game.Pick2);
            var qr = new QRGenerationPresenter(screen, app.UseCases);
            var reviews = (RecordingStoreReview)CrossStoreReview.Current;
            // The store review recorder is process-wide, so counts are measured from its value
            // before this test.
            var before = reviews.RequestCount;

            Assert.True(qr.SaveCurrentQRWithName("Lucky"));
            // Names match without regard to case, so "LUCKY" is refused and not saved.
            Assert.False(qr.SaveCurrentQRWithName("LUCKY"));
            Assert.True(qr.SaveCurrentQRWithName("Second"));
            Assert.Equal(before, reviews.RequestCount);
            Assert.True(qr.SaveCurrentQRWithName("Third"));
            // The third successful save requests a review, the refused save does not count toward
            // it, and the fourth save adds no request.
            Assert.Equal(before + 1, reviews.RequestCount);
            Assert.True(qr.SaveCurrentQRWithName("Fourth"));
            Assert.Equal(before + 1, reviews.RequestCount);
            // Tickets are listed in save order, and the refused name is absent.
            Assert.Equal(new[] { "Lucky", "Second", "Third", "Fourth" }, app.UseCases.TicketBuilderUseCase.GetSavedTickets().Select(t => t.Name));
        }
    }
}
