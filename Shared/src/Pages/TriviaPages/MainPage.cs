using Shared.CustomControls;
using Shared.Enums;
using Shared.ExtentionMethods;
using Shared.Models;
using Xamarin.Forms;

namespace Shared.Pages.TriviaPages
{
    /// <summary>
    /// The trivia page the menu, the main page and a trivia notification open, with its banner ad.
    /// </summary>
    public class MainPage : ContentPage
    {
        public MainPage()
        {
            Title = HambergerMenuEnum.Trivia.Label();
            Content = new StackLayout
            {
                Children =
                {
                    new AdBannerTrivia { AdBannerType = AdBannerTypesEnum.Trivia, AdBannerSize = AdBannerSizesEnum.Banner, IsVisible = AppSettings.AdsEnabled }
                }
            };
        }
    }
}
