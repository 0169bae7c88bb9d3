/*
 * Keeps promotions in memory and mirrors them to persistent storage as one JSON list. The
 * constructor reads the saved JSON once, and AddPromotion rewrites the whole list after each
 * change.
 */
using System.Collections.Generic;
using Domain;
using Newtonsoft.Json;
namespace Data
{
    public class PromotionCache : IPromotionCache
    {
        private readonly IPersistentStorage storage;
        private readonly List<CachedPromotion> cachedPromotions;
        public PromotionCache(IPersistentStorage storage)
        {
            this.storage = storage;
            string promosJson = storage.GetSavedPromotions();
            // Saved JSON that is null or fails to parse yields an empty cache instead of an
            // exception.
            try
            {
                cachedPromotions = JsonConvert.DeserializeObject<List<CachedPromotion>>(promosJson) ?? new List<CachedPromotion>();
            }catch
            {
                cachedPromotions = new List<CachedPromotion>();  
            }
          
        }

        public void AddPromotion(CachedPromotion promotion)
        {

            // Removing an older entry with the same Id keeps each Id unique. The new promotion
            // then goes to the end of the list.
            if (IsIdInList(promotion.Id)){
                CachedPromotion existingPromotion = cachedPromotions.Find(p => promotion.Id == p.Id);
                cachedPromotions.Remove(existingPromotion);
            }

            cachedPromotions.Add(promotion);
            
            storage.UpdateSavedPromotions(JsonConvert.SerializeObject(cachedPromotions));
            
        }

        private bool IsIdInList(string id){
            return cachedPromotions.Exists(p => id == p.Id);
        }

        public CachedPromotion GetPromotion(string id)
        {
            // Returns null when no cached promotion has this Id.
            return  cachedPromotions.Find(p => p.Id == id);
        }


    }
}
