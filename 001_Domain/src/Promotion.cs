/*
 * Holds promotion data, plus a smaller cached form that keeps the id, the frequency and a
 * launch-count trigger.
 */
using System;

namespace Domain
{
    public class CachedPromotion
    {
        public string Id { get; set; }
        public int Frequency { get; set; }
        public int AppLaunchCountToTrigger { get; set; }
        
        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        public CachedPromotion() { }
        /// <summary>
        /// Copies only Id and Frequency, so AppLaunchCountToTrigger stays 0; a null promotion
        /// throws NullReferenceException.
        /// </summary>
        public CachedPromotion(Promotion promotion)
        {
            Id = promotion.Id;
            Frequency = promotion.Frequency;
        }
    }

    public class Promotion
    {
        public string Id { get; set; }

        public Uri ContentUri { get; set; }

        public Uri ImageUri { get; set; }

        public int Frequency { get; set; }

        public int Recentcy { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }
    }
}
