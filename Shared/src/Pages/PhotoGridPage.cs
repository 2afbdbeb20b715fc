/*
 * Lays out each path in AppSettings.MasterPhotoList as a 100 by 100 image in rows that wrap,
 * inside a scroll view so rows beyond the screen can be reached.
 */
using Shared.Enums;
using Shared.ExtentionMethods;
using Shared.Models;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// The photo page the menu opens: the app's background photos.
    /// </summary>
    public class PhotoGridPage : ContentPage
    {
        public PhotoGridPage()
        {
            Title = HambergerMenuEnum.SelectPhotos.Label();
            var photos = new FlexLayout { Wrap = FlexWrap.Wrap };
            foreach (string photo in AppSettings.MasterPhotoList)
            {
                // AspectFill crops each photo to fill its square instead of leaving bars.
                photos.Children.Add(new Image { Source = photo, WidthRequest = 100, HeightRequest = 100, Aspect = Aspect.AspectFill });
            }
            Content = new ScrollView { Content = photos };
        }
    }
}
