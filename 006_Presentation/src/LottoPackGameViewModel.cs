/*
 * Describes one game inside a lotto pack: the game view model, the number of quick picks per
 * ticket, and a logo, all fixed at construction. Equality compares the Game enum of each view
 * model rather than the view model instances. Two different view model objects for the same game
 * therefore count as equal when the other fields match.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public class LottoPackGameViewModel
    {
        public TicketBuilderGameViewModel Game { get; }
        public int QuickPickPerTicket { get; }
        public string Logo { get; }

        public LottoPackGameViewModel(TicketBuilderGameViewModel game, int quickPickPerTicket, string logo)
        {
            Game = game;
            QuickPickPerTicket = quickPickPerTicket;
            Logo = logo;
        }

        /// <summary>
        /// Two entries are equal when they have the same Game enum, quick pick count and logo; an
        /// object of another type is not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as LottoPackGameViewModel;
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The exact type check means a subclass instance never equals a base instance, even
            // when all values match.
            if (obj.GetType() != GetType())
                return false;
            return Game.Game == other.Game.Game && QuickPickPerTicket == other.QuickPickPerTicket && Logo == other.Logo;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 1120364609;
                // Folds the three fields in with the multiply-and-add pattern; unchecked lets the
                // products wrap on overflow instead of throwing.
                hashCode = hashCode * -1521134295 + EqualityComparer<TicketBuilderGameViewModel>.Default.GetHashCode(Game);
                hashCode = hashCode * -1521134295 + QuickPickPerTicket.GetHashCode();
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Logo);
                return hashCode;
            }
        }
    }
}
