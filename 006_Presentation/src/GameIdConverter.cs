/*
 * Maps each supported Game value to the short id used to build logo, banner and home image names.
 */
using System;
using Domain;

namespace Presentation
{
    public class GameIdConverter : IGameIdConverter
	{
	    public virtual string ConvertToGameId(Game game)
		{
			// Ids are not derived from enum names: LottoMax gives "lmax" and Lotto649 gives
			// "six49". Any value not listed, such as an integer cast outside the enum, throws.
			// NoGameSupportedGameIdConverter turns that throw into an empty string.
			switch (game)
			{
				case Game.LottoMax:
					return "lmax";
				case Game.WesternMax:
					return "wmax";
				case Game.Lotto649:
					return "six49";
				case Game.PokerLotto:
					return "plotto";
				case Game.Pick:
					return "pick";
				case Game.Pick2:
			        return "pick2";
				case Game.Pick3:
				    return "pick3";
				case Game.Pick4:
				    return "pick4";
				case Game.Zing:
				    return "zing";
				case Game.Western649:
					return "w649";
				case Game.Keno:
					return "keno";
				case Game.DailyGrand:
					return "dgrd";
				case Game.PickLine:
				    return "pline";
				case Game.DinnerPlay:
				    return "dplay";
				case Game.CoolPlay:
				    return "cplay";
				case Game.OverUnder:
				    return "overunder";
				case Game.PointSpread:
				    return "pspread";
				case Game.Pools:
				    return "pools";
				case Game.Props:
				    return "props";
				case Game.NoGame:
					return "nogame";
				case Game.LottoPack:
					return "lpack";
				case Game.Futures:
					return "futures";
				case Game.SportSelect:
					return "sportselect";
				default:
					throw new Exception (String.Format("Unsupported game: {0}", game));
			}
	    }
	}
}
