/*
 * Enumerates the games the domain code switches on, with NoGame as one member. Values are implicit
 * and start at zero in declaration order, so inserting a member shifts every later value.
 */
namespace Domain
{
    public enum Game
    {
        LottoMax,
        WesternMax,
        Pick2,
        Pick3,
        Pick4,
        DailyGrand,
        Keno,
        PokerLotto,
        Lotto649,
        ScratchNWin,
        Western649,
        ProLine,
        PointSpread,
        Pools,
        OverUnder,
        DoublePlay,
        Props,
        Futures,
        SportSelect,
        ComboPlay,
        Pick,
        LottoPack,
        NoGame,
        MaxMillions,
        GuaranteedPrizeDraw,
        LottoMaxMillionaire,
        Zing,
        PickLine,
        DinnerPlay,
        CoolPlay
    }
}
