using Shared.Enums;
using Shared.ExtentionMethods;
using Shared.Models;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// The mini widget page the menu and the share options open.
    /// </summary>
    public class WidgetScreenshotPage : ContentPage
    {
        public WidgetScreenshotPage()
        {
            Title = HambergerMenuEnum.ShareMiniWidget.Label();
            Content = new StackLayout
            {
                Children =
                {
                    new Label { Text = AppSettings.DaysLeftCalculatedString, HorizontalOptions = LayoutOptions.Center }
                }
            };
        }
    }
}
