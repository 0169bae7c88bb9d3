/*
 * Turns games and saved tickets into view models for the saved-numbers screen; games get a display
 * name and logo name from the game converter, tickets go one by one through the view model
 * factory.
 */
using System.Collections.Generic;
using System.Linq;
using Domain;

namespace Presentation
{
    public class SavedNumbersAdapter
    {
        private readonly IGameConverter gameConverter;
        private readonly SavedNumberViewModelFactory factory;

        public SavedNumbersAdapter()
        {
            gameConverter = new GameConverter();
            factory = new SavedNumberViewModelFactory();
        }

        public List<SavedNumbersGameViewModel> Convert(List<Game> games)
        {
            return games.Select(ConvertGameToGameViewModel).ToList();
        }

        /// <summary>
        /// For a game id g the logo name is saved_numbers_g.
        /// </summary>
        private SavedNumbersGameViewModel ConvertGameToGameViewModel(Game game)
        {
            return new SavedNumbersGameViewModel
            {
                GameName = gameConverter.ConvertToDisplayName(game),
                LogoName = "saved_numbers_" + gameConverter.ConvertToGameId(game),
                Game = game
            };
        }

        public List<ISavedNumberViewModel> Convert(List<ISavedTicket> tickets)
        {
            // Keeps the tickets' order, one view model per ticket.
            return tickets.Select(t => factory.GetViewModel(t)).ToList();
        }
    }

    public class SavedNumbersGameViewModel : ISaveNumbersGameViewModel, IGameViewModel
    {
        public string GameName { get; set; }
        public string LogoName { get; set; }
        public Game Game { get; set; }
    }
}
