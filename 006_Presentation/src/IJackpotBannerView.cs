/*
 * Refreshes carousel banners from game view models or handles a banner failure.
 */
using System.Collections.Generic;
using Domain;

namespace Presentation
{
    public interface IJackpotBannerView
    {
        void RefreshGameCarouselBanners(List<WinningNumbersGameViewModel> viewModels);
        void HandleBannerError();
    }
}
