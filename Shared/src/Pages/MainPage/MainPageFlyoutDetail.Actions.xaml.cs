/*
 * Handles the user actions of the main flyout detail page. Menu entries and tap handlers lead to
 * public methods that do one of three things: push a new page through a NavigationDispatcher built
 * on the page's Navigation, open external links with Launcher, or show pop-ups through
 * PopUpService drawn into the page's root AbsoluteLayout. Many tap handlers first run a short
 * shrink-and-restore animation and only then navigate. Boolean fields shared with the rest of the
 * partial class keep pop-ups from opening twice and keep the notification switch handler quiet at
 * certain times. Persistent choices such as visited badges, the departure date and the rate-us
 * answer are written to AppSettings.
 */
using ImageFromXamarinUI;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Shared.FrameworkOverrides;
using Shared.Interfaces;
using Shared.Models;
using Shared.PopUpServiceFolder;
using Shared.Services;
using Shared.Pages.TabbedPagePackingList;
using Shared.Pages.TriviaPages;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Pages.MainPage
{
    public partial class MainPageFlyoutDetail : ContentPage
    {
        public async void CheckForPastDueNotifications()
        {
            // The user is asked only when the service reports past-due notifications. The pop-up
            // host is Content cast to AbsoluteLayout, so the page's root must be an AbsoluteLayout
            // or the cast throws.
            if (NotificationAppService.CheckForPastDueNotifications())
            {
                if (await PopUpService.GeneralOkCancel((AbsoluteLayout)Content, "Sent Notifications", "Due to your trip date there are some vacation tips and/or reminder notifications that will not be sent to you.", "Go to notifications now", "Check Them Later", StackOrientation.Vertical, TextAlignment.Center))
                {
                    // The push happens only when the first button is chosen. It passes 2 to the
                    // tabbed page, whereas OpenNotificationListPage uses the parameterless
                    // constructor.
                    await new NavigationDispatcher(Navigation).PushAsync(new DetailsListTabbedPage(2), true);
                }
            }
        }

        public void OpenStartDatePicker(object sender, EventArgs e)
        {
            // Adapts the event signature to the parameterless bridge method; sender and event
            // arguments are ignored.
            OpenStartDatePickerBridge();
        }

        public async void OpenImageLayoutPage()
        {
            await new NavigationDispatcher(Navigation).PushAsync(new PhotoGridPage(), true);
        }
        public async void OpenFullScreenSlideshowPage()
        {
            await new NavigationDispatcher(Navigation).PushAsync(new FullScreenSlideshowPage(), true);
        }
        public async void OpenTriviaPage()
        {
            // The visited flag is saved and the badge text emptied before navigation starts, so
            // the badge is cleared even if the push is slow or fails.
            AppSettings.TriviaPageAlreadyVisited = true;
            TriviaNewBadge.BadgeText = "";
            await new NavigationDispatcher(Navigation).PushAsync(new TriviaPages.MainPage(), true);
        }
        public async void OpenBlogRssFeedPage()
        {
            await new NavigationDispatcher(Navigation).PushAsync(new BlogRssFeedPage(), true);
        }
        public async void OpenSettingsPage()
        {
            await new NavigationDispatcher(Navigation).PushAsync(new SettingsPage(), true);
        }

        public async void OpenVoteForNextFeaturePage()
        {
            await new NavigationDispatcher(Navigation).PushAsync(new VoteForNextFeaturePage(), true);
        }

        public async void OpenNotificationListPage()
        {
            await new NavigationDispatcher(Navigation).PushAsync(new DetailsListTabbedPage(), true);
        }
        
        public async void AddWidgetToHomeScreen()
        {
            // Only Android and iOS get instructions; on any other platform the method returns
            // without showing anything. DisplayAlert resolves to true only when the first, video
            // button is pressed.
            if (Device.RuntimePlatform == "Android")
            {
                if (await DisplayAlert("Widget Instructions", "\r\nThe version of android on this device requires you to place widgets manually, please follow the steps below.\r\n\r\n" +
                                                              "1. Open the widget selector on your device (for most devices this can be done by long pressing on an empty spot on your home screen)" +
                                                              "\r\n\r\n" + "2. Find Widget by name" + "\r\n    \"" + "Disney Countdown" + "\"\r\n            or \r\n\"" + "Countdown To The Mouse" + "\""
                                                              + "\r\n\r\n3. Press and hold down on widget and move it to an open place on your home screen and release your finger." +
                                                              "\r\n\r\n\r\n\r\nWould you rather watch a video on how to do this?", "Show me the video", "No thank you"))
                {
                    await Launcher.OpenAsync("https://youtu.be/SNz7E5NR6Bc");
                }
            }
            else if (Device.RuntimePlatform == "iOS")
            {
                if (await DisplayAlert("Widget Instructions", "\r\nTo place the widget please follow the steps below." +
                                                              "\r\n\r\n1. Open the widget selector on your device (for most devices this can be done by long pressing on an empty spot on your home screen)" +
                                                              "\r\n\r\n2. Press the (+) button in the top corner." +
                                                              "\r\n\r\n3. Find Widget by name\r\n\"" + "Countdown To The Mouse" + "\"" + "" +
                                                              "\r\n\r\n4. select the widget size that you want and click the add widget button at the bottom." +
                                                              "\r\n\r\n\r\n\r\nWould you rather watch a video on how to do this?", "Show me the video", "No thank you"))
                {
                    await Launcher.OpenAsync("https://youtu.be/It4HPx-YOT8");
                }
            }
        }

        public async void Share_Clicked()
        {
            // This method is async void, so an uncaught exception would escape to the
            // synchronization context and could end the app. Instead it is reported to App Center
            // crash tracking and swallowed.
            try
            {
                var shareService = DependencyService.Get<IXamarinEssentialsShare>();
                await shareService.ShareAppStoreListing();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        private async void GetFirstTimeUseInfo()
        {
            // Runs only until the questions are marked answered, and not while the first-time
            // pop-up is already showing, so a second call during the pop-up does nothing.
            if (!AppSettings.FirstTimeUseQuestionsAnswered && !FirstTimeUserPopUpOpen)
            {
                // A new user is counted only on the very first launch ever, not on later launches
                // where the questions were still unanswered.
                if (VersionTracking.IsFirstLaunchEver)
                    Analytics.TrackEvent("New User");

                await Task.Delay(300);
                // Holiday countdown modes skip the departure-date question entirely, yet the
                // questions are still marked answered below.
                if (!AppSettings.IsChristmasCountdown && !AppSettings.IsNewYearCountdown)
                {
                    // The flag brackets the awaited pop-up, so any re-entry during the wait is
                    // refused by the check above.
                    FirstTimeUserPopUpOpen = true;
                    var response = await PopUpService.FirstTimeUserInfo((AbsoluteLayout)Content);
                    FirstTimeUserPopUpOpen = false;
                    // Whatever the pop-up returns is stored as the departure date without further
                    // checks.
                    AppSettings.DepartureDate = response;
                }
                AppSettings.FirstTimeUseQuestionsAnswered = true;
                // Labels are refreshed after the settings change, and only then is the welcome
                // page pushed on top.
                UpdateMainPageLabels();
                ShowWelcomePage();
            }
        }
        public void Help_Tapped(object sender, EventArgs e)
        {
            // The help key is the ImageButton's CommandParameter turned into text. When HelpModel
            // has no entry for that key, nothing is shown.
            var senderButton = sender as ImageButton;
            var senderButtonCommandParameter = senderButton.CommandParameter;
            var helpDetail = HelpModel.GetHelpDetails(senderButtonCommandParameter.ToString());
            if (helpDetail != null)
                DisplayAlert(helpDetail.Title, helpDetail.Message, helpDetail.Cancel);
        }

        public async void ShowWelcomePage()
        {
            // The flag is stored before the welcome page push starts, so it is already set while
            // that page is displayed.
            AppSettings.CheckForPastDueNotificationsOnMainPageLoad = true;
            await new NavigationDispatcher(Navigation).PushAsync(new WelcomePage(), true);
        }

        /* --------------------------------------------- */
        /* ------------  Event Handlers ----------------  */
        /* --------------------------------------------- */
        void ScSendNotifications_StateChanged(object sender, Syncfusion.XForms.Buttons.SwitchStateChangedEventArgs e)
        {
            // Switch changes are acted on only when both _pageLoad and
            // _betweenConstructorAndOnAppearing are false; while either is true, the change is
            // ignored.
            if (!_pageLoad && !_betweenConstructorAndOnAppearing)
            {
                DisableOrResetNotificationsIfIOS();
            }
        }
        void DisableOrResetNotificationsIfIOS()
        {
            // On Android this does nothing; on iOS the call goes to the platform
            // INotificationHelper implementation.
            if (Device.RuntimePlatform == "iOS")
                DependencyService.Get<INotificationHelper>().ResetNotificationsDependency();
        }

        void ShowIncludedWithPremium(object sender, EventArgs e)
        {
            new NavigationDispatcher(Navigation).PushAsync(new PremiumDescriptionPage(), true);
        }
        void TermsofUseandPrivacyPolicy_Tapped(object sender, EventArgs e)
        {
            Launcher.OpenAsync(new Uri("https://www.app-site.example/privacy-policy-and-terms-of-use"));
        }

        async void OpenPlanningResourcesPage_Tapped(object sender, EventArgs e)
        {
            // The animation is awaited, so navigation begins only after the roughly 100 ms
            // shrink-and-restore finishes.
            await SimulateButtonClickAnimation(sender);
            OpenNotificationListPage();
        }

        async void OpenPackingListPage_Tapped(object sender, EventArgs e)
        {
            await SimulateButtonClickAnimation(sender);
            OpenPackingListPage();
        }

        public void OpenPackingListPage()
        {
            new NavigationDispatcher(Navigation).PushAsync(new PackingListTabbedPage(), true);
        }

        async void CircleImage_Tapped(object sender, EventArgs e)
        {
            // Unlike SimulateButtonClickAnimation, which scales only StackLayouts, this animates
            // any View: to 0.8 over 50 ms, then back to 1 over 50 ms.
            await MainThread.InvokeOnMainThreadAsync(async () => { await (sender as View)?.ScaleTo(0.8, 50); await (sender as View)?.ScaleTo(1, 50); });
            OpenImageLayoutPage();
        }

        async void OpenSetPhotosPage_Tapped(object sender, EventArgs e)
        {
            await SimulateButtonClickAnimation(sender);
            OpenImageLayoutPage();
        }
        async void OpenFullScreenSlideshowPage_Tapped(object sender, EventArgs e)
        {
            await SimulateButtonClickAnimation(sender);
            OpenFullScreenSlideshowPage();
        }

        async void OpenDisneyNewsPage_Tapped(object sender, EventArgs e)
        {
            await SimulateButtonClickAnimation(sender);
            OpenBlogRssFeedPage();
        }
        void btnAddWidgetToHomeScreen_Clicked(object sender, EventArgs e)
        {
            AddWidgetToHomeScreen();
        }

        async void OpenTriviaPage_Tapped(object sender, EventArgs e)
        {
            await SimulateButtonClickAnimation(sender);
            OpenTriviaPage();
        }

        async Task<bool> SimulateButtonClickAnimation(object stackLayoutObject)
        {
            // A sender that is not a StackLayout makes both casts null, so the null-conditional
            // calls skip the animation and nothing moves. The returned value is true in every
            // case, once the main-thread work completes. Example: a StackLayout shrinks to 80
            // percent in 50 ms and grows back in another 50 ms.
            await MainThread.InvokeOnMainThreadAsync(async () => { await (stackLayoutObject as StackLayout)?.ScaleTo(0.8, 50); await (stackLayoutObject as StackLayout)?.ScaleTo(1, 50); });
            return true;
        }

        async void btnRateUs_Clicked(object sender, EventArgs e)
        {
            var response = await PopUpService.GeneralOkCancelOther((AbsoluteLayout)Content, "Rate Us", "If you are enjoying the app, we would greatly appreciate if you would consider helping the future of the app by leaving us some positive feeback in the Google Play store." +
                                                                                "\n\nIf you are not happy with the app for any reason please let us know what we can do to make the app better." +
                                                                                "\n\nThank you,\n   Sam", "Continue To Google Play", "Contact Developer", "Maybe Later", StackOrientation.Vertical, TextAlignment.Start);
            // A blank response does nothing. Any value other than choice1 or choice2 also falls
            // through, leaving RateUsAnswered unchanged.
            if (!string.IsNullOrWhiteSpace(response))
            {
                if (response == "choice1")
                {
                    // The answer is recorded before the store link is opened, so it stays recorded
                    // even if launching fails.
                    AppSettings.RateUsAnswered = true;
                    await Launcher.OpenAsync(new Uri(AppSettings.CurrentAppStoreUrl));
                }
                else if (response == "choice2")
                {
                    AppSettings.RateUsAnswered = true;
                    // Choosing the second option also counts as answered, and the contact email is
                    // composed through EmailService.
                    await EmailService.SendContactDeveloperEmail();
                }
            }
        }

        public async void ShareMiniWidget_Clicked()
        {
            // As with the trivia badge, the visited flag and badge are cleared before the push
            // begins.
            AppSettings.MiniWidgetPageAlreadyVisited = true;
            btnShareWidgetBadge.BadgeText = "";
            await new NavigationDispatcher(Navigation).PushAsync(new WidgetScreenshotPage());
        }

        async void btnShareMiniWidget_Tapped(object sender, EventArgs e)
        {
            await SimulateButtonClickAnimation(sender);
            ShareMiniWidget_Clicked();
        }
        void BtnTwitter_Clicked(object sender, EventArgs e)
        {
            // Each social button logs the same event name with a property naming the link, then
            // opens the URL held in AppSettings. Launcher.OpenAsync is not awaited, so the handler
            // returns at once.
            Analytics.TrackEvent("Social Icons", new Dictionary<string, string> {
                { "Social Icons", "TwitterLink" },
            });
            Launcher.OpenAsync(new Uri(AppSettings.TwitterLink));
        }
        void BtnYouTube_Clicked(object sender, EventArgs e)
        {
            Analytics.TrackEvent("Social Icons", new Dictionary<string, string> {
                { "Social Icons", "YouTubeChannelLink" },
            });
            Launcher.OpenAsync(new Uri(AppSettings.YouTubeChannelLink));
        }

        void BtnFacebook_Clicked(object sender, EventArgs e)
        {
            Analytics.TrackEvent("Social Icons", new Dictionary<string, string> {
                { "Social Icons", "FacebookLink" },
            });
            Launcher.OpenAsync(new Uri(AppSettings.FacebookLink));
        }

        void BtnInstagram_Clicked(object sender, EventArgs e)
        {
            Analytics.TrackEvent("Social Icons", new Dictionary<string, string> {
                { "Social Icons", "InstagramLink" },
            });
            Launcher.OpenAsync(new Uri(AppSettings.InstagramLink));
        }

        async Task<string> ScreenshotActiveMiniWidgetAndSave(string fileName = null, string fileFolderName = null)
        {
            // Blank names fall back to defaults. For example, with both arguments null, the file
            // becomes CurrentAppNameText plus .png inside the CountdownScreenshots folder.
            if (string.IsNullOrWhiteSpace(fileName))
                fileName = AppSettings.CurrentAppNameText;
            if (string.IsNullOrWhiteSpace(fileFolderName))
                fileFolderName = "CountdownScreenshots";

            // Only mainContentView is captured, not the whole page.
            var stream = await mainContentView.CaptureImageAsync();

            // The returned string is whatever the platform IFileService gives back from saving the
            // image stream.
            return DependencyService.Get<IFileService>().SavePicture(fileName + ".png", stream, fileFolderName);
        }

        async void ColorOptionsButton_Tapped(object sender, EventArgs e)
        {
            // The flag stops a second tap from opening another chooser while the awaited pop-up is
            // still open; it is cleared only after the pop-up completes.
            if (!ColorChooserOpen)
            {
                ColorChooserOpen = true;
                await PopUpService.ChangeColorCancel((AbsoluteLayout)Content, true);
                ColorChooserOpen = false;
            }
        }

    }
}
