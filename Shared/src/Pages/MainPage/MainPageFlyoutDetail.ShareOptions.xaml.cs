/*
 * Shows a share-options popup when the page's share button is tapped and acts on the reply. The
 * popup is placed in the page's Content, cast to AbsoluteLayout. Both listed options log an App
 * Center event under the same name, with the chosen text as the property value, and then call the
 * page's matching share handler.
 */
using Shared.PopUpServiceFolder;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Microsoft.AppCenter.Analytics;

namespace Shared.Pages.MainPage
{
    public partial class MainPageFlyoutDetail : ContentPage
    {
        private async void btnShare_Clicked(object sender, EventArgs e)
        {
            List<string> choices = new List<string>() { "Share App Download Link", "Share Mini Widget" };

            string response = await PopUpService.OptionsCancel(this.Content as AbsoluteLayout, "Share Options", choices);
            // Matching is on the exact display strings, so each case label must stay identical to
            // its text in choices; a cancel or any other reply matches no case and does nothing.
            switch (response)
            {
                case "Share App Download Link":
                    {
                        // The event name stays the same for both options, so reports tell the
                        // options apart only by the ShareOptions property value.
                        Analytics.TrackEvent("Share Options", new Dictionary<string, string>{
                            { "ShareOptions", "Share App Download Link" }
                        });

                        Share_Clicked();
                        break;
                    }
                case "Share Mini Widget":
                    {
                        Analytics.TrackEvent("Share Options", new Dictionary<string, string>{
                            { "ShareOptions", "Share Mini Widget" }
                        });
                        ShareMiniWidget_Clicked();
                        break;
                    }
                case "Share Screenshot Of Home Page":
                    {
                        // The helper's returned path is wrapped in a ShareFile so the system share
                        // sheet receives the saved image.
                        string file = await ScreenshotActiveMiniWidgetAndSave(null, null);
                        var message = new ShareFileRequest
                        {
                            File = new ShareFile(file)
                        };
                        // iPad share sheets need an anchor, so iOS tablets get a zero-size
                        // rectangle at x 0, y 20; other devices pass Empty.
                        message.PresentationSourceBounds = DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.Idiom == DeviceIdiom.Tablet
                        ? new System.Drawing.Rectangle(0, 20, 0, 0)
                        : System.Drawing.Rectangle.Empty;

                        await Share.RequestAsync(message);
                        break;
                    }
            }
        }
    }
}
