using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;

namespace Data
{
    /// <summary>
    /// Loads promotions through the promotions network and reads the launch data and the
    /// promotion cache from device storage.
    /// </summary>
    public class PromotionsRepository : IPromotionsRepository
    {
        private readonly IPromotionsNetwork network;
        private readonly IPersistentStorage storage;
        private readonly IPromotionsRepositoryAdapter adapter;

        public IPromotionCache PromotionCache { get; }

        public PromotionsRepository(INetwork network, IPersistentStorage storage, IPromotionsRepositoryAdapter adapter)
        {
            this.network = network.PromotionsNetwork;
            this.storage = storage;
            this.adapter = adapter ?? new PromotionsRepositoryAdapter();
            PromotionCache = new PromotionCache(storage);
        }

        public async Task<List<Promotion>> GetPromotionsAsync()
        {
            var response = await network.GetPromotionsAsync();
            return adapter.Convert(response);
        }

        public int GetAppLaunchCount()
        {
            return storage.GetAppLaunchCount();
        }

        /// <summary>
        /// The day of the last launch, without its time; with none saved it is DateTime.MinValue.
        /// </summary>
        public DateTime GetLastAppLaunchDate()
        {
            return DateTime.TryParse(storage.GetLastAppLaunchDate(), out var date) ? date.Date : DateTime.MinValue;
        }
    }
}
