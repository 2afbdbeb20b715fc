using Shared.Enums;
using Shared.ExtentionMethods;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// The news page the menu opens.
    /// </summary>
    public class BlogRssFeedPage : ContentPage
    {
        public BlogRssFeedPage()
        {
            Title = HambergerMenuEnum.DisneyNews.Label();
        }
    }
}
