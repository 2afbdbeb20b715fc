using Shared.Models;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// The page a new user sees once the first-time questions are answered.
    /// </summary>
    public class WelcomePage : ContentPage
    {
        public WelcomePage()
        {
            Title = "Welcome";
            Content = new StackLayout
            {
                Padding = 20,
                Children =
                {
                    new Label { Text = $"Welcome to {AppSettings.CurrentAppNameText}!", FontSize = 20 },
                    new Label { Text = AppSettings.DaysLeftCalculatedString }
                }
            };
        }
    }
}
