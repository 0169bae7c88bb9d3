/*
 * Maps each listed Game to a new, empty ticket model of the matching subclass, whose fixed gN
 * names the game in the JSON. Four games share StandardLottoTicket, three use the Pick family, and
 * Daily Grand and Keno have their own classes.
 */
using System;
using Domain;

namespace Data
{
    public class TicketModelFactory
    {
        public static BaseTicket GetTicketModel(Game game)
        {
            switch (game)
            {
                case Game.LottoMax:
                    return new LottoMaxTicket();
                case Game.WesternMax:
                    return new WesternMaxTicket();
                case Game.Lotto649:
                    return new LottoSix49Ticket();
                case Game.Western649:
                    return new WesternSix49Ticket();
                case Game.DailyGrand:
                    return new DailyGrandTicket();
                case Game.Keno:
                    return new KenoTicket();
                case Game.Pick2:
                    return new Pick2Ticket();
                case Game.Pick3:
                    return new Pick3Ticket();
                case Game.Pick4:
                    return new Pick4Ticket();
                default:
                    // Any other Game value throws a plain Exception with the game in its message.
                    throw new Exception(string.Format("unexpected game: {0}", game));
            }            
        }
    }
}
