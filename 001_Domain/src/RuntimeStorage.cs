/*
 * In-memory holder for loaded lists, shared by reference; MenuUseCase writes MenuItems here, and
 * both lists start as null.
 */
using System.Collections.Generic;

namespace Domain
{
    public class RuntimeStorage
    {
        public List<MenuItem> MenuItems { get; set; }

        public List<WinningNumbersTextBanner> WinningNumbersTextBanners { get; set; }
    }
}
