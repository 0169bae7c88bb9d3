/*
 * Supplies the list of available lotto packs.
 */
using System.Collections.Generic;

namespace Domain
{
    public interface ILottoPackProvider
    {
        List<LottoPack> GetPacks();
    }
}
