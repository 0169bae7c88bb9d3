/*
 * Holds the toggles and threshold picks read by PushPreferencesPresenter; the thresholds are
 * indexes into the providers' lists.
 */
namespace Presentation
{
    public class PushPreferencesViewModel
    {
        public bool PushEnabled { get; set; }
        public bool LmaxJackpotOn { get; set; }
        public int LmaxJackpotThreshold { get; set; }
        public bool Six49JackpotOn { get; set; }
        public int Six49JackpotThreshold { get; set; }
        public bool OffersOn { get; set; }
    }
}
