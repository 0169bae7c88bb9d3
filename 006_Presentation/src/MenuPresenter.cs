/*
 * Loads the app menu through the menu use case and turns its items into view models. GetMenuItems
 * and AreMenuItemsLoaded both read MenuUseCase.MenuItems and treat null as not loaded. Native
 * items become NativeMenuItemViewModel with their links; other items become WebMenuItemViewModel
 * with a URL.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;

namespace Presentation
{
    public class MenuPresenter : BasePresenter
    {
        private readonly IUseCases useCases;
	    private readonly IBaseView view;

	    public MenuPresenter (IBaseView view, IUseCases useCases) : base (view)
        {
			this.view = view;
			this.useCases = useCases;
        }

        public string GetAppVersion()
        {
            return this.useCases.MenuUseCase.GetAppVersion();
        }

	    public async Task LoadMenuItemsAsync ()
	    {
			// The BasePresenter override wraps this call with the spinner. Only an exact
			// NoInternetConnectionException gets the connection error, every other exception goes
			// to the generic screen, and the ExceptionHandlers list is not consulted.
			await TryWithSpecificExceptionHandler (async () =>
			{
				await useCases.MenuUseCase.LoadMenuItemsAsync ();
			},
			new ExceptionHandler<NoInternetConnectionException> (e =>
			{
				view.ShowConnectionError ();
				view.HideSpinner ();
			}),

			// Note: common code has been refactored into TryWithSpecificExceptionHandler in BasePresenter. We only need to handle the specific exceptions.
			e =>
			{
				view.ShowGenericErrorScreen ();
				view.HideSpinner ();
			});
	    }

        public List<MenuItemViewModel> GetMenuItems()
        {
            var menuItemViewModels = new List<MenuItemViewModel>();
            
            // A null list yields an empty result rather than null.
            var menuItems = this.useCases.MenuUseCase.MenuItems ?? new List<MenuItem>();
            foreach (var item in menuItems)
            {
                var menuItemViewModel = GenerateMenuItemViewModel(item);
                menuItemViewModels.Add(menuItemViewModel);
            }

            return menuItemViewModels;
        }

        private MenuItemViewModel GenerateMenuItemViewModel(MenuItem menuItem)
        {
            MenuItemViewModel itemViewModel;
            // Anything that is not a NativeMenuItem is cast to WebMenuItem to read its Url.
            if (menuItem is NativeMenuItem)
            {
                var menuItemLinks = GenerateMenuItemViewModelLinks(menuItem);
                itemViewModel = new NativeMenuItemViewModel { Links = menuItemLinks };
            }
            else
            {
                itemViewModel = new WebMenuItemViewModel
                {
                    Url = (menuItem as WebMenuItem).Url
                };
            }

            // After the subtype is chosen, title, icon and id are copied the same way for both
            // kinds.
            itemViewModel.Title = menuItem.Title;
            itemViewModel.IconId = menuItem.IconId;
            itemViewModel.Id = menuItem.Id;

            return itemViewModel;
        }

        private List<MenuItemLinkViewModel> GenerateMenuItemViewModelLinks(MenuItem menuItem)
        {
            List<MenuItemLinkViewModel> menuItemLinks = null;

            var links = (menuItem as NativeMenuItem).Links;
            // Null links stay null in the view model instead of becoming an empty list.
            if (links != null)
            {
                menuItemLinks = new List<MenuItemLinkViewModel>();
                foreach (var link in links)
                {
                    var linkVm = new MenuItemLinkViewModel
                    {
                        Title = link.Title,
                        Url = link.Url
                    };
                    menuItemLinks.Add(linkVm);
                }
            }
            return menuItemLinks;
        }

        public bool AreMenuItemsLoaded()
        {
	        // An empty but non-null list still counts as loaded.
	        if (useCases.MenuUseCase.MenuItems == null)
	        {
		        return false;
	        }
	        return true;
        }

		public void LogMenuItemTap(string menuItemTag)
		{
			// For example, "Help" gives "more_help".
			var attributionTag = "more_" + menuItemTag.ToLower();
			useCases.AnalyticsLogEvent(attributionTag);
		}
    }
}
