using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// The page the main page's "Included With Premium" button opens.
    /// </summary>
    public class PremiumDescriptionPage : ContentPage
    {
        public PremiumDescriptionPage()
        {
            Title = "Included With Premium";
        }
    }
}
