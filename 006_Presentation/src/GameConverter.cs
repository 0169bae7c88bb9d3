/*
 * Adds user-facing game names on top of the game ids it inherits from GameIdConverter.
 */
using System;
using Domain;

namespace Presentation
{
	public class GameConverter : GameIdConverter, IGameConverter
	{
	    public string ConvertToDisplayName(Game game)
	    {
			// Covers fewer games than ConvertToGameId. Lotto649 gives "Lotto 6/49", while games
			// such as Zing, PickLine or Pools have ids but throw here.
			switch (game)
			{
				case Game.LottoMax:
					return "Lotto Max";
				case Game.WesternMax:
					return "Western Max";
				case Game.Lotto649:
					return "Lotto 6/49";
				case Game.Western649:
					return "Western 649";
				case Game.DailyGrand:
					return "Daily Grand";
				case Game.Pick:
					return "Pick";
				case Game.Pick2:
			        return "Pick 2";
				case Game.Pick3:
		            return "Pick 3";
				case Game.Pick4:
		            return "Pick 4";
				case Game.PokerLotto:
		            return "Poker Lotto";
				case Game.Keno:
		            return "Keno";
				case Game.NoGame:
		            return "No Game";
	            case Game.LottoPack:
	                return "Lotto Pack";
				default:
					throw new Exception (String.Format("Unsupported game: {0}", game));
			}
	    }
	}
}
