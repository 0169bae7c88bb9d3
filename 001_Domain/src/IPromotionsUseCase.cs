/*
 * Returns the promotion to show, if any, asynchronously.
 */
using System.Threading.Tasks;

namespace Domain
{
    public interface IPromotionsUseCase
    {
        Task<Promotion> GetPromotionAsync();
    }
}
