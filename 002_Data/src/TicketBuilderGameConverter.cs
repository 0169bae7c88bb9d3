/*
 * Maps a domain Game back to its uppercase ticket name for three games. Any other game, such as
 * Keno, gives an empty string.
 */
using System;
using Domain;

namespace Data
{
    public class TicketBuilderGameConverter
    {
        public string Convert(Game game)
        {
            switch (game)
            {
                case Game.LottoMax:
                    return "LOTTO MAX";
                case Game.Lotto649:
                    return "LOTTO 6/49";
                case Game.DailyGrand:
                    return "DAILY GRAND";
                default:
                    return "";
            }
        }
    }
}
