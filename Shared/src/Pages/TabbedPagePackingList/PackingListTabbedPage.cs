using Shared.Models;
using Xamarin.Forms;

namespace Shared.Pages.TabbedPagePackingList
{
    /// <summary>
    /// The packing (or gift) list the menu and the main page open, with its two lists as tabs.
    /// </summary>
    public class PackingListTabbedPage : TabbedPage
    {
        public PackingListTabbedPage()
        {
            Title = AppSettings.PackingListName;
            Children.Add(new ContentPage { Title = "Essentials", IconImageSource = AppSettings.PackingListEssentialsIcon });
            Children.Add(new ContentPage { Title = "Travel", IconImageSource = AppSettings.PackingListTravelIcon });
        }
    }
}
