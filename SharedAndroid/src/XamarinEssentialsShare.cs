/*
 * Sends text through the device share sheet via Xamarin.Essentials, and is registered as the
 * Xamarin.Forms dependency for IXamarinEssentialsShare. All three methods work out the same
 * presentation bounds: a zero-size rectangle at (0, 20) on iOS tablets, and Rectangle.Empty
 * everywhere else, which includes Android. The store-listing method builds its own request, while
 * the other two take a request from the caller and change it before sending.
 */
using System.Drawing;
using System.Threading.Tasks;
using Shared.Interfaces;
using Shared.Models;
using static Xamarin.Essentials.DeviceIdiom;
using static Xamarin.Essentials.DevicePlatform;

[assembly: Xamarin.Forms.Dependency(typeof(SharedAndroid.XamarinEssentialsShare))]
namespace SharedAndroid
{
    /// <summary>
    /// Share helpers; the bounds setting matters only on iOS tablets, where the share sheet needs
    /// an anchor.
    /// </summary>
    public class XamarinEssentialsShare : IXamarinEssentialsShare
    {
        public async Task ShareAppStoreListing()
        {
            // Subject and title read AppSettings.CurrentAppNameText at call time, so a later
            // change to it shows up in the next share.
            await Xamarin.Essentials.Share.RequestAsync(new Xamarin.Essentials.ShareTextRequest
            {
                Subject = AppSettings.CurrentAppNameText,
                Uri = "https://www.syvedex.example/countdown-app",
                Title = "You should check out the " + AppSettings.CurrentAppNameText + " App!",
                PresentationSourceBounds = Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS && Xamarin.Essentials.DeviceInfo.Idiom == Xamarin.Essentials.DeviceIdiom.Tablet ?
                    new Rectangle(0, 20, 0, 0) : Rectangle.Empty
            });
        }

        public async Task ShareBlogPost(Xamarin.Essentials.ShareTextRequest shareRequest)
        {
            // Overwrites any bounds the caller set on the request.
            shareRequest.PresentationSourceBounds = Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS && Xamarin.Essentials.DeviceInfo.Idiom == Xamarin.Essentials.DeviceIdiom.Tablet ?
                new Rectangle(0, 20, 0, 0) : Rectangle.Empty;
            // The caller's request object is mutated, so its bounds stay changed after this
            // returns.
            await Xamarin.Essentials.Share.RequestAsync(shareRequest);
        }

        /// <summary>
        /// Follows the same steps as ShareBlogPost, with the same bounds rule.
        /// </summary>
        public async Task ShareNotification(Xamarin.Essentials.ShareTextRequest shareRequest)
        {
            // Overwrites any bounds the caller set on the request.
            shareRequest.PresentationSourceBounds = Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS && Xamarin.Essentials.DeviceInfo.Idiom == Xamarin.Essentials.DeviceIdiom.Tablet ?
                new Rectangle(0, 20, 0, 0) : Rectangle.Empty;
            await Xamarin.Essentials.Share.RequestAsync(shareRequest);
        }
    }
}
