/*
 * Asynchronously loads the menu as a list of RepositoryMenuItem models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Data
{
    public interface IMenuNetwork
    {
        Task<List<RepositoryMenuItem>> LoadMenuItemsAsync();
    }
}
