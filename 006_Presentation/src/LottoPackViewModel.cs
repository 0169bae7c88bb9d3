/*
 * Display data for one purchasable lotto pack; CostFormatted puts a dollar sign before the
 * whole-dollar Cost, so Cost 20 gives "$20".
 */
using System.Collections.Generic;

namespace Presentation
{
    public class LottoPackViewModel
    {
        public string Name { get; set; }
        public int Cost { get; set; }
        public string CostFormatted => $"${Cost}";
        public string Description { get; set; }
        public int ExtraAmount { get; set; }
        public List<LottoPackGameViewModel> Games { get; set; }
    }
}
