/*
 * Builds the four fixed lotto packs, each with a name, description, extra amount, cost and game
 * list. Every call creates new objects, so changes made by one caller do not reach later calls.
 * The names must match the keys in LottoPackQrJsonProvider, because a pack's QR is looked up by
 * its name alone.
 */
using Domain;
using System.Collections.Generic;

namespace Data
{
    public class LottoPackProvider : ILottoPackProvider
    {
        public List<LottoPack> GetPacks()
        {
            // Callers receive the packs in this order: Super, Triple, Max, Classic.
            return new List<LottoPack>() {GetSuperPack(), GetTriplePack(), GetMaxPack(), GetClassicPack()};
        }

        /// <summary>
        /// The costs here (24, 20, 18, 10) equal the cst values in the matching fixed QR JSON.
        /// Changing one without the other makes the stored pack disagree with its QR.
        /// </summary>
        public LottoPack GetSuperPack()
        {
            var maxPackGame = new LottoPackGame(Game.LottoMax, 1);
            var westernMaxPackGame = new LottoPackGame(Game.WesternMax, 1);
            var doubleSixPackGame = new LottoPackGame(Game.Lotto649, 2);
            var tripleSixPackGame = new LottoPackGame(Game.Western649, 3);
            var dailyGrandPackGame = new LottoPackGame(Game.DailyGrand, 1);
            return new LottoPack
            {
                Name = "Super Pack",
                Description = "Go big and get all your favourite games! LOTTO MAX, LOTTO 6/49 (x2), WESTERN MAX, WESTERN 649 (x3) and DAILY GRAND—all with the EXTRA!",
                ExtraAmount = 5,
                Cost = 24,
                Games = new List<LottoPackGame>() {maxPackGame, westernMaxPackGame, doubleSixPackGame, tripleSixPackGame, dailyGrandPackGame }
            };
        }

        /// <summary>
        /// Besides Super Pack, Triple Pack is the only pack that includes Daily Grand.
        /// </summary>
        public LottoPack GetTriplePack()
        {
            var maxPackGame = new LottoPackGame(Game.LottoMax, 1);
            var sixPackGame = new LottoPackGame(Game.Lotto649, 2);
            var dailyGrandPackGame = new LottoPackGame(Game.DailyGrand, 2);
            return new LottoPack
            {
                Name = "Triple Pack",
                Description = "Get the three big games in one pack! LOTTO MAX, LOTTO 6/49 (x2), and DAILY GRAND (x2)—all with the EXTRA!",
                ExtraAmount = 3,
                Cost = 20,
                Games = new List<LottoPackGame>() { maxPackGame, sixPackGame, dailyGrandPackGame }
            };
        }

        public LottoPack GetMaxPack()
        {
            // Max Pack holds two pack games, and its QR JSON lists the same two games.
            var maxPackGame = new LottoPackGame(Game.LottoMax, 1);
            var westernMaxPackGame = new LottoPackGame(Game.WesternMax, 1);
            return new LottoPack
            {
                Name = "Max Pack",
                Description = "Take your week to the Max! Play both weekly draws of LOTTO MAX and WESTERN MAX—plus the EXTRA!",
                ExtraAmount = 4,
                Cost = 18,
                Games = new List<LottoPackGame>() { maxPackGame, westernMaxPackGame }
            };
        }

        /// <summary>
        /// Classic Pack is the cheapest at 10 and has no Western or Daily Grand game.
        /// </summary>
        public LottoPack GetClassicPack()
        {
            var maxPackGame = new LottoPackGame(Game.LottoMax, 1);
            var sixPackGame = new LottoPackGame(Game.Lotto649, 1);
            return new LottoPack
            {
                Name = "Classic Pack",
                Description = "Play our two most popular games! LOTTO MAX and LOTTO 6/49—both with the EXTRA!",
                ExtraAmount = 2,
                Cost = 10,
                Games = new List<LottoPackGame>() { maxPackGame, sixPackGame }
            };
        }
    }
}
