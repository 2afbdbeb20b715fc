using Shared.Enums;
using Shared.ExtentionMethods;
using Shared.Models;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// The settings page the menu opens: the app's version and the slideshow interval.
    /// </summary>
    public class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            Title = HambergerMenuEnum.Settings.Label();
            Content = new StackLayout
            {
                Padding = 20,
                Children =
                {
                    new Label { Text = AppSettings.ApplicationApkVersionNameText },
                    new Label { Text = "Slideshow Interval: " + AppSettings.SelectedSlideshowInterval }
                }
            };
        }
    }
}
