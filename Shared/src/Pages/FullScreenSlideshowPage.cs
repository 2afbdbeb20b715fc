using Shared.Enums;
using Shared.ExtentionMethods;
using Shared.Models;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// The full screen slideshow page the menu opens: the selected photo.
    /// </summary>
    public class FullScreenSlideshowPage : ContentPage
    {
        public FullScreenSlideshowPage()
        {
            Title = HambergerMenuEnum.FullScreenSlideshow.Label();
            Content = new Image
            {
                Source = AppSettings.SelectedImage,
                Aspect = AppSettings.FillScreenOnFullScreenSlideshow ? Aspect.AspectFill : Aspect.AspectFit
            };
        }
    }
}
