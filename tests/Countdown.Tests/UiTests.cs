/*
 * Drives the Christmas head through a simulated phone. Each test installs afresh, may change
 * stored settings on the main thread before launch, then taps, reads the screen text and checks
 * stored settings, theme resources and the last share, email or launcher request. Screen text
 * lists tappable things as numbered entries such as "[4]", which the helpers parse to tap by
 * number. The phone's clock is advanced for the slideshow and midnight tests. A served toggle file
 * decides the unlock menu group and the rate-us button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AndroidDevice;
using Shared.Enums;
using Shared.Models;
using Shared.Pages;
using Shared.Pages.MainPage;
using Shared.Pages.TabbedPagePackingList;
using Shared.PopUpServiceFolder;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Countdown.Tests
{
    /// <summary>
    /// The main page, its menu, its popups and the pages it opens, as the head starts them.
    /// </summary>
    public class UiTests
    {
        /// <summary>
        /// A fresh install launched; unless it is the first start, the first-time questions count as answered.
        /// </summary>
        static Phone LaunchApp(bool firstStart = false, Action beforeLaunch = null)
        {
            // Settings are written on the main thread before Launch, so the head reads them as it
            // starts. With firstStart true the first-time questions stay unanswered, which leads
            // to the welcome page.
            Phone phone = Phone.Install();
            phone.OnMain(() =>
            {
                AppSettings.FirstTimeUseQuestionsAnswered = !firstStart;
                beforeLaunch?.Invoke();
            });
            phone.Launch();
            return phone;
        }

        /// <summary>
        /// Ready for the rate-us button: downloaded more than 7 days ago, no widget button in the way.
        /// </summary>
        static void DownloadedDaysAgo(int days)
        {
            // Marks first use as done so no first-start flow runs, and dates the download the
            // given number of days back. With 8 the rate-us button appears at start and with 7 it
            // does not, as the toggle test shows.
            AppSettings.FirstUseInitializationComplete = true;
            AppSettings.AppDownloadDate = DateTime.Now.AddDays(-days);
            AppSettings.MainPageControlPanelsIsVisible = false;
        }

        static MainPageFlyoutDetail MainPage(Phone phone)
        {
            // The casts are unchecked, so this throws unless the main page is a flyout whose
            // detail is a navigation page rooted at the main page detail.
            return phone.OnMain(() => (MainPageFlyoutDetail)((NavigationPage)((FlyoutPage)Application.Current.MainPage).Detail).RootPage);
        }

        static bool IsVisible(Phone phone, string name)
        {
            // The element is found and read on the main thread through the current main page.
            return phone.OnMain(() => MainPage(phone).FindByName<VisualElement>(name).IsVisible);
        }

        /// <summary>
        /// Taps the first numbered thing on the screen line that shows the text.
        /// </summary>
        static void TapOnLine(Phone phone, string text)
        {
            // Takes the first line containing the text. A line such as "[7] Show Controls On Main
            // Page" yields 7. If no line matches, First throws; if the line has no bracketed
            // number, the empty group makes int.Parse throw.
            string line = phone.Screen().Split('\n').First(l => l.Contains(text));
            phone.Tap(int.Parse(Regex.Match(line, @"\[(\d+)\]").Groups[1].Value));
        }

        static string MenuScreen(Phone phone)
        {
            // Opens the menu, captures its text and closes it again, so later taps start from the
            // main page.
            phone.Menu();
            string menu = phone.Screen();
            phone.Back();
            return menu;
        }

        [Fact]
        public void MenuIsBuiltForTheChristmasAppAndEachItemDoesItsAction()
        {
            Phone phone = LaunchApp();
            // The menu depends on the served toggles, so the test waits for them to load before
            // reading it.
            phone.WaitUntil(() => AppSettings.AppFeatureToggles.ShowGetAppForFreeSHARE);

            string menu = MenuScreen(phone);
            // Order matters here: three group headers, each followed by its numbered items in
            // sequence. The whitespace classes let items fall on separate lines.
            Assert.Matches(@"Pages\s+\[\d+\] Vote For Next Feature\s+\[\d+\] Gifts\s+\[\d+\] Select Photos\s+\[\d+\] Full Screen Slideshow\s+\[\d+\] Share Mini Widget\s+"
                           + @"Extras\s+\[\d+\] Settings\s+\[\d+\] Share\s+\[\d+\] App Help\s+\[\d+\] Contact Me\s+\[\d+\] Request A Feature\s+\[\d+\] Report A Bug\s+\[\d+\] Add Widget To Home Screen\s+"
                           + @"Unlock Premium For Free\s+\[\d+\] Share The App\s+\[\d+\] Join The Beta\s", menu);
            // Items that other heads show and this head leaves out.
            foreach (string hidden in new[] { "Planning Resources", "Disney News", "Trivia", "YouTube", "Instagram" })
            {
                Assert.DoesNotContain(hidden, menu);
            }

            // Each menu page must open as the given type with its title first on screen. Back must
            // then return to the main page, so the next call starts from the same place.
            void Opens<TPage>(string item, string title) where TPage : Page
            {
                phone.Menu();
                phone.Tap(item);
                Assert.IsType<TPage>(phone.CurrentPage);
                Assert.StartsWith("== " + title + " ==", phone.Screen());
                phone.Back();
                Assert.IsType<MainPageFlyoutDetail>(phone.CurrentPage);
            }
            Opens<VoteForNextFeaturePage>("Vote For Next Feature", "Vote For Next Feature");
            Opens<PackingListTabbedPage>("Gifts", "Gifts");
            Opens<PhotoGridPage>("Select Photos", "Select Photos");
            Opens<FullScreenSlideshowPage>("Full Screen Slideshow", "Full Screen Slideshow");
            Opens<WidgetScreenshotPage>("Share Mini Widget", "Share Mini Widget");
            Opens<SettingsPage>("Settings", "Settings");

            phone.Menu();
            phone.Tap("Share");
            // Share and email items open no page. The phone keeps the last request, whose subject
            // is checked; email subjects need only end with the expected text.
            Assert.Equal("Christmas Countdown", ((ShareTextRequest)Share.LastRequest).Subject);
            foreach (var (item, subject) in new[] { ("App Help", "App Help"), ("Contact Me", "Contact Me"), ("Request A Feature", "Feature Request"), ("Report A Bug", "Bug Report") })
            {
                phone.Menu();
                phone.Tap(item);
                Assert.EndsWith(subject, Email.LastRequest.Subject);
            }

            phone.Menu();
            phone.Tap("Add Widget To Home Screen");
            // The widget item shows an alert whose video button hands the link to the launcher.
            Assert.Contains("-- alert: Widget Instructions --", phone.Screen());
            phone.Tap("Show me the video");
            Assert.Equal("https://youtu.be/SNz7E5NR6Bc", Launcher.LastRequest.OriginalString);

            // Each offer popup must close with Close and leave no popup behind. Neither offer may
            // unlock the full app.
            foreach (var (item, offer) in new[] { ("Share The App", "Share the app"), ("Join The Beta", "Join the beta") })
            {
                phone.Menu();
                phone.Tap(item);
                Assert.Contains(offer, phone.Screen());
                phone.Tap("Close");
                Assert.DoesNotContain("-- popup --", phone.Screen());
            }
            Assert.False(AppSettings.FullApp);
        }

        [Fact]
        public void MenuSwitchesAndRingChoiceReachTheMainPageAndTheSettings()
        {
            Phone phone = LaunchApp();
            // These are the defaults after a fresh start: control panels shown and the four-ring
            // grid.
            Assert.True(IsVisible(phone, "buttonsFrame"));
            Assert.True(IsVisible(phone, "grid4Ring"));

            phone.Menu();
            // The ring choice is a radio pair. The screen marks the chosen one, both settings flip
            // together, and the main page swaps grids while the menu is still open.
            phone.Tap("1 Ring");
            Assert.Contains("(o) 1 Ring  [4] ( ) 4 Rings", phone.Screen());
            Assert.True(AppSettings.ShowNewUI1Ring);
            Assert.False(AppSettings.ShowNewUI4Ring);
            Assert.True(IsVisible(phone, "grid1Ring"));
            Assert.False(IsVisible(phone, "grid4Ring"));

            // Turning both switches off is stored at once. With the old UI and no panels, the page
            // shows the days label but no seconds and no photo button.
            TapOnLine(phone, "Show Controls On Main Page");
            TapOnLine(phone, "Use New UI");
            phone.Back();
            Assert.False(AppSettings.MainPageControlPanelsIsVisible);
            Assert.False(AppSettings.ShowNewMainPageUI);
            string screen = phone.Screen();
            Assert.Contains("Days To Go", screen);
            Assert.DoesNotContain("Seconds", screen);
            Assert.DoesNotContain("Select Photos", screen);

            // Stored off, the switches raise nothing on the next start: the page starts that way.
            phone.Launch();
            screen = phone.Screen();
            Assert.Contains("Days To Go", screen);
            Assert.DoesNotContain("Select Photos", screen);

            phone.Menu();
            TapOnLine(phone, "Show Controls On Main Page");
            TapOnLine(phone, "Use New UI");
            // Turning the new UI back on keeps the 1-ring choice stored earlier.
            Assert.Contains("(o) 1 Ring", phone.Screen());
            phone.Back();
            Assert.True(IsVisible(phone, "grid1Ring"));
            // With the new UI on, the chosen ring grid shows and the old days frame is hidden.
            Assert.False(IsVisible(phone, "frmDaysLeft"));

            // Notifications start off after a fresh install, and the switch writes the setting
            // directly.
            Assert.False(AppSettings.SendNotifications);
            TapOnLine(phone, "Send Notifications");
            Assert.True(AppSettings.SendNotifications);
        }

        [Fact]
        public void DatePickerShowsForAppsWithADateAndPickingOneRefreshesTheMainPage()
        {
            Phone phone = LaunchApp();
            // The Christmas head has no date item in its menu, yet its bridged pickers still hold
            // 25 December at midnight.
            Assert.DoesNotContain("Vacation Date", MenuScreen(phone));
            MainPageFlyoutDetail christmas = MainPage(phone);
            Assert.Equal((12, 25, TimeSpan.Zero), phone.OnMain(() => (christmas.BridgedDatePicker.Date.Month, christmas.BridgedDatePicker.Date.Day, christmas.BridgedTimePicker.Time)));

            // An app with a date of its own, its menu shown as App shows it.
            phone.OnMain(() =>
            {
                AppSettings.CurrentAppNameEnum = AppNameEnum.VacationCountdown;
                // Replacing MainPage rebuilds the flyout and its menu for the new app name, and
                // the wait lets the new page appear.
                Application.Current.MainPage = new MainPageFlyout();
            });
            phone.Wait(1000);
            phone.Menu();
            // Finds the number of the date field under the picker heading and sets it in ISO form.
            // The assertion message is the screen text, to show what was there instead.
            Match picker = Regex.Match(phone.Screen(), @"Vacation Date & Time\s+\[(\d+)\] date ");
            Assert.True(picker.Success, phone.Screen());
            // The date is 100 days ahead. The stored departure must match, the screen shows "99
            // Days" while the label reads 100, and setting the date closes the menu and raises the
            // sent-notifications popup.
            DateTime date = DateTime.Today.AddDays(100);
            phone.Set(int.Parse(picker.Groups[1].Value), date.ToString("yyyy-MM-dd"));

            Assert.Equal(date, AppSettings.DepartureDate);
            phone.WaitUntil(() => phone.Screen().Contains("99 Days"));
            string screen = phone.Screen();
            Assert.DoesNotContain("-- menu --", screen);
            Assert.Equal("100", phone.OnMain(() => MainPage(phone).FindByName<Label>("lblDaysToGo").Text));
            Assert.Matches(@"-- popup --\s+Sent Notifications", screen);
        }

        [Fact]
        public void RateUsPopupAnswersStoreContactOrLater()
        {
            // Downloaded 8 days ago, the button shows on start and counts one showing.
            Phone phone = LaunchApp(beforeLaunch: () => DownloadedDaysAgo(8));
            phone.WaitUntil(() => phone.Screen().Contains("\"Rate Us\""));
            Assert.Equal(1, AppSettings.RateUsShownCount);

            // Maybe Later closes without marking the prompt answered. The button stays on the
            // page, so it can be tapped again for each answer.
            phone.Tap("Rate Us");
            Assert.Contains("-- popup --", phone.Screen());
            phone.Tap("Maybe Later");
            Assert.DoesNotContain("-- popup --", phone.Screen());
            Assert.False(AppSettings.RateUsAnswered);

            phone.Tap("Rate Us");
            // The store answer opens the app's store URL and marks the prompt answered, and
            // Contact Developer then sends a Feedback email.
            phone.Tap("Continue To Google Play");
            Assert.Equal(AppSettings.CurrentAppStoreUrl, Launcher.LastRequest.OriginalString);
            Assert.True(AppSettings.RateUsAnswered);

            phone.Tap("Rate Us");
            phone.Tap("Contact Developer");
            Assert.EndsWith("Feedback", Email.LastRequest.Subject);
        }

        [Fact]
        public void ShareOptionsPopupSharesTheLinkOrTheMiniWidgetAndGoesWhenThePageDoes()
        {
            Phone phone = LaunchApp();
            phone.Tap("Share");
            // Share opens a popup of exactly three buttons, numbered 1 to 3 in this order.
            Assert.Matches(@"-- popup --\s+Share Options\s+\[1\] button ""Share App Download Link""\s+\[2\] button ""Share Mini Widget""\s+\[3\] button ""Cancel""", phone.Screen());
            phone.Tap("Share App Download Link");
            Assert.Equal("https://www.syvedex.example/countdown-app", ((ShareTextRequest)Share.LastRequest).Uri);

            phone.Tap("Share");
            phone.Tap("Share Mini Widget");
            // Visiting the mini widget page sets the visited flag, which removes the "(New)"
            // marker from the main page.
            Assert.IsType<WidgetScreenshotPage>(phone.CurrentPage);
            Assert.True(AppSettings.MiniWidgetPageAlreadyVisited);
            phone.Back();
            Assert.DoesNotContain("(New)", phone.Screen());

            // A popup still open when the page goes away is answered with its default and removed.
            phone.Tap("Share");
            phone.Menu();
            phone.Tap("Settings");
            // The popup is closed by the time the settings page is up, and nothing reappears on
            // return.
            Assert.False(PopUpService.PopUpIsOpen);
            phone.Back();
            Assert.DoesNotContain("-- popup --", phone.Screen());
        }

        [Fact]
        public void ColourChooserStoresThePickAndRecoloursTheTheme()
        {
            Phone phone = LaunchApp();
            // The default theme is this green, stored with a leading '#'. Cancel leaves it
            // unchanged.
            Assert.Equal("#2e7d32", AppSettings.AppliedThemeCardHexNumber);

            phone.Tap("Color");
            phone.Tap("Cancel");
            Assert.Equal("#2e7d32", AppSettings.AppliedThemeCardHexNumber);

            phone.Tap("Color");
            phone.Tap("Purple");
            // Purple stores its hex without '#' under the preference key, and the 60% alpha
            // resource is updated at once.
            Assert.Equal("6a1b9a", Preferences.Get("AppliedThemeCardHexNumber", ""));
            Assert.Equal(Color.FromHex("6a1b9a").MultiplyAlpha(0.6), phone.OnMain(() => Application.Current.Resources["SelectedAppThemeColorOp60"]));

            // The next start reads the stored colour.
            phone.Launch();
            // After a relaunch, the full-opacity colour resource is built from the stored hex.
            Assert.Equal(Color.FromHex("6a1b9a"), phone.OnMain(() => Application.Current.Resources["SelectedAppThemeColor"]));
        }

        [Fact]
        public void MainPageButtonsOpenTheirPagesLinksAndHelp()
        {
            Phone phone = LaunchApp();
            // Each main-page button opens its page and Back returns. Gifts is checked by title
            // rather than by type.
            phone.Tap("Gifts");
            Assert.Equal("Gifts", phone.CurrentPage.Title);
            phone.Back();
            phone.Tap("Select Photos");
            Assert.IsType<PhotoGridPage>(phone.CurrentPage);
            phone.Back();
            phone.Tap("Full Screen Slideshow");
            Assert.IsType<FullScreenSlideshowPage>(phone.CurrentPage);
            phone.Back();
            phone.Tap("Included With Premium");
            Assert.IsType<PremiumDescriptionPage>(phone.CurrentPage);
            phone.Back();

            // Link buttons go to the launcher, and the '?' help shows a notifications alert that
            // Back dismisses.
            phone.Tap("Instagram");
            Assert.Equal(AppSettings.InstagramLink, Launcher.LastRequest.OriginalString);
            phone.Tap("Terms of Use and Privacy Policy");
            Assert.Equal("https://www.app-site.example/privacy-policy-and-terms-of-use", Launcher.LastRequest.OriginalString);

            phone.Tap("?");
            Assert.Contains("-- alert: Notifications --", phone.Screen());
            phone.Back();
            Assert.DoesNotContain("-- alert", phone.Screen());
        }

        [Fact]
        public void FirstStartShowsTheWelcomePageThenThePastDuePromptOnce()
        {
            // On a first start the welcome page shows, both first-use flags are set and the
            // download date becomes today.
            Phone phone = LaunchApp(firstStart: true);
            phone.WaitUntil(() => phone.CurrentPage is WelcomePage);
            Assert.True(AppSettings.FirstTimeUseQuestionsAnswered);
            Assert.True(AppSettings.FirstUseInitializationComplete);
            DateTime downloaded = AppSettings.AppDownloadDate;
            Assert.Equal(DateTime.Today, downloaded.Date);

            // Leaving the welcome page brings up the sent-notifications prompt, which Check Them
            // Later dismisses.
            phone.Back();
            Assert.Contains("Sent Notifications", phone.Screen());
            phone.Tap("Check Them Later");
            Assert.IsType<MainPageFlyoutDetail>(phone.CurrentPage);
            Assert.DoesNotContain("-- popup --", phone.Screen());

            // A second launch shows no prompt and keeps the first download date unchanged.
            phone.Launch();
            phone.Wait(1000);
            Assert.IsType<MainPageFlyoutDetail>(phone.CurrentPage);
            Assert.DoesNotContain("-- popup --", phone.Screen());
            Assert.Equal(downloaded, AppSettings.AppDownloadDate);
        }

        [Fact]
        public void SentNotificationsPromptOpensTheSentTab()
        {
            // Forcing the past-due check makes the prompt show when the main page loads.
            Phone phone = LaunchApp(beforeLaunch: () => AppSettings.CheckForPastDueNotificationsOnMainPageLoad = true);
            phone.WaitUntil(() => phone.Screen().Contains("Sent Notifications"));
            phone.Tap("Go to notifications now");

            // The button opens the details tabs at the third child, the sent tab, and the flag is
            // cleared once it is handled.
            var page = Assert.IsType<DetailsListTabbedPage>(phone.CurrentPage);
            Assert.Same(page.Children[2], phone.OnMain(() => page.CurrentPage));
            string screen = phone.Screen();
            Assert.Contains("*tab Sent Notifications", screen);
            Assert.Contains("TestAppReleaseNew!", screen);
            Assert.DoesNotContain("Widget Replacement", screen);
            Assert.False(AppSettings.CheckForPastDueNotificationsOnMainPageLoad);
        }

        [Fact]
        public void FeatureTogglesDecideTheUnlockGroupAndTheRateUsButton()
        {
            // Served: Share and Beta shown, rate-us on. The group stays though the app has no YouTube item.
            Phone phone = LaunchApp(beforeLaunch: () => DownloadedDaysAgo(8));
            phone.WaitUntil(() => phone.Screen().Contains("\"Rate Us\""));
            Assert.Contains("Unlock Premium For Free", MenuScreen(phone));

            // Not served: every toggle off, so neither the group nor the button shows.
            phone = LaunchApp(beforeLaunch: () =>
            {
                DownloadedDaysAgo(8);
                Preferences.Set("RemoteConfigUrl", RemoteConfigServer.Prefix + "missing.json");
            });
            // Waits until the menu list holds two entries, so the check below runs on the list
            // built without served toggles.
            phone.WaitUntil(() => ((List<HamburgerMenuItemListModel>)((MainPageFlyoutFlyout)((FlyoutPage)Application.Current.MainPage).Flyout).MenuListView.ItemsSource).Count == 2);
            Assert.DoesNotContain("Unlock Premium For Free", MenuScreen(phone));
            Assert.DoesNotContain("Rate Us", phone.Screen());

            // Served, but downloaded only 7 whole days ago: no button yet.
            phone = LaunchApp(beforeLaunch: () => DownloadedDaysAgo(7));
            // Waits for the toggles, then pauses briefly, so a missing button does not just mean a
            // check made too early.
            phone.WaitUntil(() => AppSettings.AppFeatureToggles.ShowRateUsButton);
            phone.Wait(500);
            Assert.DoesNotContain("Rate Us", phone.Screen());
            Assert.Equal(0, AppSettings.RateUsShownCount);
        }

        /// <summary>The photo the visible background and both rings show (they show the same one).</summary>
        static string Background(Phone phone)
        {
            return phone.OnMain(() =>
            {
                MainPageFlyoutDetail page = MainPage(phone);
                // Two background images take turns, and exactly one has opacity 1. Its file and
                // both ring images must name the same file, or Single throws.
                Image shown = new[] { "imgBackgroundImage1", "imgBackgroundImage2" }.Select(page.FindByName<Image>).Single(image => image.Opacity == 1);
                return new[] { shown, page.FindByName<Image>("RingImage1"), page.FindByName<Image>("RingImage4") }.Select(image => ((FileImageSource)image.Source).File).Distinct().Single();
            });
        }

        [Fact]
        public void SlideshowShowsTheNextPhotoAtStartAndEachIntervalWhileThePageIsShown()
        {
            Phone phone = LaunchApp(beforeLaunch: () =>
            {
                AppSettings.ShowNewMainPageUI = false;
                AppSettings.SelectedSlideshowInterval = "30 Minutes";
            });
            // The slideshow starts at index 1 rather than 0 and then moves one photo per interval.
            List<string> photos = AppSettings.MasterPhotoList;
            // The first photo comes half a second after the page appears.
            phone.WaitUntil(() => MainPage(phone).FindByName<Image>("RingImage1").Source != null);
            Assert.Equal(photos[1], Background(phone));
            Assert.Equal(photos[1], AppSettings.SelectedImage);

            // At 29 of 30 minutes the photo stays. At 30 it moves to index 2, and at 60 to index
            // 3.
            phone.Advance(TimeSpan.FromMinutes(29));
            Assert.Equal(photos[1], Background(phone));
            phone.Advance(TimeSpan.FromMinutes(1));
            Assert.Equal(photos[2], Background(phone));
            phone.Advance(TimeSpan.FromMinutes(30));
            Assert.Equal(photos[3], Background(phone));

            // Another page on top: the slideshow stops.
            phone.Menu();
            phone.Tap("Settings");
            // Two hours with Settings on top would be four intervals. The stored image staying at
            // index 3 shows the timer stopped.
            phone.Advance(TimeSpan.FromHours(2));
            Assert.Equal(photos[3], AppSettings.SelectedImage);
        }

        [Fact]
        public void MidnightRefreshesTheDaysToGoAndWaitsForTheNextMidnight()
        {
            // The old UI is used, so lblDaysToGo is the label shown.
            Phone phone = LaunchApp(beforeLaunch: () => AppSettings.ShowNewMainPageUI = false);
            string DaysToGo() => phone.OnMain(() => MainPage(phone).FindByName<Label>("lblDaysToGo").Text);
            // Overwriting the label makes a refresh visible, since only the midnight refresh
            // rewrites it here.
            void ShowYesterday() => phone.OnMain(() => MainPage(phone).FindByName<Label>("lblDaysToGo").Text = "yesterday's");
            string today = DaysToGo();
            Assert.Equal(AppSettings.DaysLeft.ToString(), today);

            ShowYesterday();
            // Time left to the next midnight by the wall clock. Advancing to one minute short
            // leaves the stale text, and two minutes more restores today's count.
            TimeSpan toMidnight = DateTime.Today.AddDays(1) - DateTime.Now;
            phone.Advance(toMidnight - TimeSpan.FromMinutes(1));
            Assert.Equal("yesterday's", DaysToGo());
            phone.Advance(TimeSpan.FromMinutes(2));
            Assert.Equal(today, DaysToGo());

            // The wall clock here stays, so the next midnight is as far off as the first was.
            ShowYesterday();
            // The timer measures its next delay from the wall clock, so the second delay is again
            // toMidnight and toMidnight plus a minute fires it. The count equals today's because
            // the date did not change.
            phone.Advance(toMidnight + TimeSpan.FromMinutes(1));
            Assert.Equal(today, DaysToGo());
        }
    }
}
