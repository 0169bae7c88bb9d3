/*
 * Factory with one Create method per game ticket type, from Lotto649 through Pick4, plus a way to
 * get a ticket builder view model for a given Game.
 */
using Domain;

namespace Presentation
{
    public interface IGameTicketFactory
    {
        Lotto649                 CreateLotto649();
        Western649               CreateWestern649();
        LottoMax                 CreateLottoMax();
        WesternMax               CreateWesternMax();
        DailyGrand               CreateDailyGrand();
        Keno                     CreateKeno();
        Pick2                    CreatePick2();
        Pick3                    CreatePick3();
        Pick4                    CreatePick4();
        TicketBuilderGameViewModel CreateViewModelFor(Game game);
    }
}
