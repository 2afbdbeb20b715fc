/*
 * Checks the shared services against a newly installed simulated phone. Covered are the rules
 * AppSettings derives per app variant, ad unit lookup, notification send times and past-due
 * checks, and the countdown view model. Also covered are remote feature toggles and the blog feed,
 * served by a local python3 http.server process, and the slideshow order, the stoppable timer and
 * composed emails. Values are either written through AppSettings properties, whose setters stamp
 * related values, or seeded raw through AppSettingsService. Work that the app does on the main
 * thread goes through phone.OnMain.
 */
using AndroidDevice;
using Shared.Enums;
using Shared.Models;
using Shared.Notifications.DWorldNotifications.AppReleaseNews;
using Shared.Services;
using Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xamarin.Essentials;
using Xunit;

namespace Countdown.Tests
{
    public class ServicesTests
    {
        /// <summary>
        /// The variant is chosen right after install and before any launch, because many settings
        /// below are read per variant.
        /// </summary>
        static Phone InstallAs(AppNameEnum app)
        {
            var phone = Phone.Install();
            AppSettings.CurrentAppNameEnum = app;
            return phone;
        }

        // ---------- AppSettings rules ----------

        [Fact]
        public void ChristmasAndNewYearCountToFixedMidnightsAndBirthdayCountsFromAYearBefore()
        {
            InstallAs(AppNameEnum.ChristmasCountdown);
            // The raw stored date and time (2001-01-01, 09:00) are ignored by the Christmas
            // variant, which uses its own fixed date.
            AppSettingsService.SetDateTime("DepartureDate", new DateTime(2001, 1, 1));
            AppSettingsService.SetTimeSpan("DepartureTime", TimeSpan.FromHours(9));
            DateTime christmas = AppSettings.DepartureDate;
            Assert.Equal((12, 25), (christmas.Month, christmas.Day));
            // On Christmas Day itself the target is that day, not the next year's.
            Assert.True(christmas.AddDays(1) > DateTime.Now && christmas <= DateTime.Now.AddDays(366));
            // Christmas counts to midnight, so the stored 9:00 reads as zero.
            Assert.Equal(TimeSpan.Zero, AppSettings.DepartureTime);
            DateTime setDate = AppSettings.DepartureDateSetDate;
            // The set date is the day after the previous Christmas, within the last year.
            Assert.Equal((12, 26), (setDate.Month, setDate.Day));
            Assert.True(setDate <= DateTime.Now && setDate > DateTime.Now.AddDays(-366));
            // From 26 December to the next 25 December is 364 days, or 365 when a leap day falls
            // between them.
            Assert.True((christmas - setDate).Days <= 365);

            // New Year targets 31 December of the current year and counts from 1 January.
            AppSettings.CurrentAppNameEnum = AppNameEnum.NewYearCountdown;
            Assert.Equal(new DateTime(DateTime.Now.Year, 12, 31), AppSettings.DepartureDate);
            Assert.Equal(new DateTime(DateTime.Now.Year, 1, 1), AppSettings.DepartureDateSetDate);
            Assert.Equal(TimeSpan.Zero, AppSettings.DepartureTime);

            // The raw values stored at the start are still there after the other variants' reads.
            // Birthday uses them as they are and counts from exactly one year earlier.
            AppSettings.CurrentAppNameEnum = AppNameEnum.BirthdayCountdown;
            Assert.Equal(new DateTime(2001, 1, 1, 9, 0, 0), AppSettings.DepartureDateAndTime);
            Assert.Equal(new DateTime(2000, 1, 1, 9, 0, 0), AppSettings.DepartureDateSetDate);
        }

        [Fact]
        public void SettingTheDateStampsTheSetDateAndStoresDaysLeftWhichNeverGoesNegative()
        {
            InstallAs(AppNameEnum.VacationCountdown);
            // A date ten days ahead gives DaysLeft 10 and stamps the set date with the current
            // time.
            AppSettings.DepartureDate = DateTime.Today.AddDays(10);
            Assert.Equal(10, AppSettings.DaysLeft);
            Assert.Equal("10", AppSettings.DaysLeftString);
            Assert.True((DateTime.Now - AppSettings.DepartureDateSetDate).TotalMinutes < 1);

            AppSettings.DepartureDate = DateTime.Today;
            Assert.Equal(0, AppSettings.DaysLeft);
            // A past date clamps DaysLeft to 0 rather than -30.
            AppSettings.DepartureDate = DateTime.Today.AddDays(-30);
            Assert.Equal(0, AppSettings.DaysLeft);
            Assert.Equal("0", AppSettings.DaysLeftString);
        }

        [Fact]
        public void DaysLeftFallsIntoOneAnalyticsBucket()
        {
            InstallAs(AppNameEnum.VacationCountdown);
            // The top of each bucket is inclusive: 10 is still "-10", 11 starts "11-50", 400 is
            // "301-400" and 401 is "400+".
            var expected = new Dictionary<int, string>
            {
                { 0, "-10" }, { 10, "-10" }, { 11, "11-50" }, { 75, "51-100" }, { 150, "101-150" },
                { 151, "151-200" }, { 300, "201-300" }, { 301, "301-400" }, { 400, "301-400" }, { 401, "400+" }
            };
            foreach (var pair in expected)
            {
                // The date is set through AppSettings on each pass, so DaysLeft is recomputed
                // before the bucket is read.
                AppSettings.DepartureDate = DateTime.Today.AddDays(pair.Key);
                Assert.Equal(pair.Value, AppSettings.GetEstimatedDaysLeftForAnalytics());
            }
        }

        [Fact]
        public void SelectedImagesComeBackSortedAndUnlockedImagesStartWithTheFreePhotos()
        {
            InstallAs(AppNameEnum.ChristmasCountdown);
            Assert.Empty(AppSettings.SelectedImages);
            AppSettings.SelectedImages = new List<string> { "b.jpg" };
            Assert.Equal(new[] { "b.jpg" }, AppSettings.SelectedImages);
            AppSettings.SelectedImages = new List<string> { "c.jpg", "a.jpg", "b.jpg" };
            Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, AppSettings.SelectedImages);
            // The getter sorts, but the stored comma-separated string keeps the order the list was
            // set in.
            Assert.Equal("c.jpg,a.jpg,b.jpg", AppSettings.SelectedImagesCommaDelString);

            // On a fresh install, UnlockedImages gives the free photos, a strict subset of the
            // master list, and stores them comma-joined.
            var free = AppSettings.UnlockedImages;
            Assert.NotEmpty(free);
            Assert.True(free.Count < AppSettings.MasterPhotoList.Count);
            Assert.All(free, photo => Assert.Contains(photo, AppSettings.MasterPhotoList));
            Assert.Equal(string.Join(",", free), AppSettingsService.GetString("UnlockedImages"));
            // Unlike SelectedImages, this list comes back in the order it was set, not sorted.
            AppSettings.UnlockedImages = new List<string> { "z.jpg", "a.jpg" };
            Assert.Equal(new[] { "z.jpg", "a.jpg" }, AppSettings.UnlockedImages);

            // A stored image that is not a master photo reads as the first master photo.
            AppSettings.SelectedImage = "gone.jpg";
            Assert.Equal(AppSettings.MasterPhotoList[0], AppSettings.SelectedImage);
        }

        [Fact]
        public void TimesPlayedCountersResetOnANewDayEachOnItsOwn()
        {
            InstallAs(AppNameEnum.CountdownToTheMouse);
            AppSettings.TimesPlayedHowMany = 3;
            AppSettings.TimesPlayedSpeed = 2;
            Assert.Equal(3, AppSettings.TimesPlayedHowMany);

            // Only the HowMany date is moved back to yesterday, so HowMany reads 0 while Speed
            // keeps 2. Each counter has its own date.
            AppSettingsService.SetDateTime("LastDatePlayedHowMany", DateTime.Today.AddDays(-1));
            Assert.Equal(0, AppSettings.TimesPlayedHowMany);
            Assert.Equal(2, AppSettings.TimesPlayedSpeed);
            // The increment reads the reset 0 and writes 1.
            AppSettings.TimesPlayedHowMany++;
            Assert.Equal(1, AppSettings.TimesPlayedHowMany);
        }

        // ---------- AdIdService ----------

        [Fact]
        public void AdIdsMatchAppPlacementAndTierExactly()
        {
            InstallAs(AppNameEnum.CountdownToTheMouse);
            // CountdownToTheMouse has different High and All banner units, and it has no High
            // rewarded unit for PackingListPdfUnlock, which gives null.
            string high = AdIdService.GetBannerAdId(AdBannerTypesEnum.Main, AdPayTypeEnum.High);
            string all = AdIdService.GetBannerAdId(AdBannerTypesEnum.Main, AdPayTypeEnum.All);
            Assert.StartsWith("ca-app-pub-", high);
            Assert.NotEqual(high, all);
            Assert.NotNull(AdIdService.GetRewardedAdId(AdRewardedTypeEnum.Slideshow, AdPayTypeEnum.Medium));
            Assert.Null(AdIdService.GetRewardedAdId(AdRewardedTypeEnum.PackingListPdfUnlock, AdPayTypeEnum.High));

            AppSettings.CurrentAppNameEnum = AppNameEnum.ChristmasCountdown;
            // Christmas has no High Main unit, has its own All unit, and has no Trivia banner at
            // all.
            Assert.Null(AdIdService.GetBannerAdId(AdBannerTypesEnum.Main, AdPayTypeEnum.High));
            string christmasMain = AdIdService.GetBannerAdId(AdBannerTypesEnum.Main, AdPayTypeEnum.All);
            Assert.StartsWith("ca-app-pub-", christmasMain);
            Assert.NotEqual(all, christmasMain);
            Assert.Null(AdIdService.GetBannerAdId(AdBannerTypesEnum.Trivia, AdPayTypeEnum.All));

            // Rows that hold "" answer "", apps without rows answer null.
            AppSettings.CurrentAppNameEnum = AppNameEnum.CountdownWidgetAndMore;
            Assert.Equal("", AdIdService.GetBannerAdId(AdBannerTypesEnum.Main, AdPayTypeEnum.All));
            Assert.Equal("", AdIdService.GetRewardedAdId(AdRewardedTypeEnum.Photos, AdPayTypeEnum.All));
            AppSettings.CurrentAppNameEnum = AppNameEnum.DisneyTrivia;
            Assert.Null(AdIdService.GetRewardedAdId(AdRewardedTypeEnum.Photos, AdPayTypeEnum.All));
            // DisneyTrivia gives the same unit for the Main and Trivia banners.
            Assert.Equal(AdIdService.GetBannerAdId(AdBannerTypesEnum.Main, AdPayTypeEnum.All),
                         AdIdService.GetBannerAdId(AdBannerTypesEnum.Trivia, AdPayTypeEnum.All));
        }

        // ---------- Notifications ----------

        [Fact]
        public void NotificationDetailsAreFoundByNameId()
        {
            InstallAs(AppNameEnum.ChristmasCountdown);
            // A lookup returns a sequence: one match for a known NameId and an empty sequence for
            // an unknown one.
            var beta = NotificationAppService.GetNotificationDetails("BetaUpdate08032022").Single();
            Assert.Equal("Beta Testing Needed!", beta.MessageTitle);
            Assert.Empty(NotificationAppService.GetNotificationDetails("NoSuchNotification"));
            var widget = NotificationAppService.GetNotificationDetails("WidgetReplacement").Single();
            Assert.StartsWith("Missing Widget?\r\n", widget.NotificationDetailsText);
            Assert.DoesNotContain("<", widget.NotificationDetailsText);
        }

        [Fact]
        public void CalculatedNotificationsGoOutTheGivenDaysAfterTheDateWasSet()
        {
            InstallAs(AppNameEnum.VacationCountdown);
            AppSettings.DepartureDate = DateTime.Today.AddDays(30);
            AppSettings.DepartureTime = new TimeSpan(9, 30, 0);
            // With the departure 30 days out, DaysBefore values of 29 and 23 put these one and
            // seven days after the date was set.
            Assert.Equal(29, new GetAppForFreeYouTubeAndInstagram().DaysBefore);
            Assert.Equal(23, new HaveYouVotedYet().DaysBefore);
            // The send time is the set day plus 7 days at the departure time: today + 7 days at
            // 09:30.
            Assert.Equal(DateTime.Today.AddDays(7).AddHours(9.5), NotificationAppService.GetSendDateTime(new HaveYouVotedYet()));
        }

        [Fact]
        public void PastNotificationsAreThoseWhoseSendTimeHasPassed()
        {
            InstallAs(AppNameEnum.VacationCountdown);
            // With the departure only 4 days away, exactly these six notifications have send times
            // that have passed.
            AppSettings.DepartureDate = DateTime.Today.AddDays(4);
            var past = NotificationAppService.GetPastNotifications().Select(s => s.NameId).ToList();
            Assert.Equal(new[] { "BetaUpdate08032022", "NewFeaturePrintableLists", "NewUI4Rings", "NotificationsNowFree", "TestAppReleaseNew", "WidgetReplacement" },
                         past.OrderBy(s => s));
            // Of all the notifications, only TestAppReleaseNew is shown on the notification list.
            Assert.Equal("TestAppReleaseNew", NotificationAppService.GetAllNotifications()
                .Where(w => w.ShowOnNotificationList).Select(s => s.NameId).Single());

            // Never set: the departure is DateTime.MinValue, and send times before it read as passed.
            AppSettingsService.SetDateTime("DepartureDate", DateTime.MinValue);
            // With a DateTime.MinValue departure, the same six still count as past.
            Assert.Equal(6, NotificationAppService.GetPastNotifications().Count);
        }

        [Fact]
        public void PastDueIsReportedOncePerNewlyPassedListedNotification()
        {
            InstallAs(AppNameEnum.VacationCountdown);
            // A departure 3000 days out puts every send time in the future, so nothing is past
            // due. The check still stamps LastDateCheckedForPassedDue.
            AppSettings.DepartureDate = DateTime.Today.AddDays(3000);
            Assert.False(NotificationAppService.CheckForPastDueNotifications());
            Assert.True((DateTime.Now - AppSettings.LastDateCheckedForPassedDue).TotalMinutes < 1);

            // The new date puts TestAppReleaseNew (2000 days before) in the past.
            AppSettings.DepartureDate = DateTime.Today.AddDays(100);
            // The first check reports the newly passed notification; the second finds nothing that
            // passed since the stamped check time.
            Assert.True(NotificationAppService.CheckForPastDueNotifications());
            Assert.False(NotificationAppService.CheckForPastDueNotifications());

            // Time has moved past its send time (yesterday) since a check two days ago.
            AppSettings.DepartureDate = DateTime.Today.AddDays(1999);
            // These two are written after DepartureDate because its setter restamps the set date
            // with the current time.
            AppSettings.DepartureDateSetDate = DateTime.Today.AddDays(-3);
            AppSettings.LastDateCheckedForPassedDue = DateTime.Today.AddDays(-2);
            Assert.True(NotificationAppService.CheckForPastDueNotifications());
        }

        // ---------- Countdown ----------

        [Fact]
        public void CountdownTicksTowardTheDepartureCompletesAtZeroAndStopsWhenUnloaded()
        {
            var phone = InstallAs(AppNameEnum.VacationCountdown);
            AppSettings.DepartureDate = DateTime.Today.AddDays(3);
            var vm = new AnimatedCountdownViewModel();
            // LoadAsync starts ticking on the main thread, and Days above 0 shows that a first
            // tick has landed.
            phone.OnMain(() => vm.LoadAsync());
            phone.WaitUntil(() => vm.Days > 0);
            // Days and Hours are compared against a span taken just afterwards. Minutes and
            // seconds may already have moved, so they are not compared.
            TimeSpan left = AppSettings.DepartureDateAndTime - DateTime.Now;
            Assert.Equal(left.Days, vm.Days);
            Assert.Equal(left.Hours, vm.Hours);
            int seconds = vm.Seconds;
            // While loaded, Seconds must change within 3 s.
            phone.WaitUntil(() => vm.Seconds != seconds, 3000);

            // After UnloadAsync, 1.5 s with no change in Seconds shows that the ticking has
            // stopped.
            phone.OnMain(() => vm.UnloadAsync());
            seconds = vm.Seconds;
            Thread.Sleep(1500);
            Assert.Equal(seconds, vm.Seconds);

            AppSettings.DepartureDate = DateTime.Today;
            // The departure is 3 s from now. Once a fresh tick shows seconds left, the count must
            // reach all zeros within 5 s.
            AppSettings.DepartureTime = DateTime.Now.TimeOfDay.Add(TimeSpan.FromSeconds(3));
            phone.OnMain(() => vm.LoadAsync());
            phone.WaitUntil(() => vm.Days == 0 && vm.Seconds > 0);
            phone.WaitUntil(() => vm.Seconds == 0 && vm.Minutes == 0 && vm.Hours == 0, 5000);
        }

        // ---------- Remote feature toggles ----------

        static string RepoRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Countdown.sln")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        /// <summary>
        /// Binding port 0 lets the OS pick a free loopback port, which is then released. The server
        /// started later reuses that number, and a port left with nothing listening refuses
        /// connections.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A static file server on 127.0.0.1 over the folder (python3 -m http.server); dispose stops it.
        /// </summary>
        sealed class StaticServer : IDisposable
        {
            readonly Process process;
            public string Url { get; }

            public StaticServer(string folder)
            {
                int port = FreePort();
                Url = $"http://127.0.0.1:{port}/";
                process = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory \"{folder}\"")
                {
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                });
                // Tries to connect every 100 ms. After 10 s the filter stops catching, and the
                // SocketException leaves the constructor.
                var deadline = DateTime.Now.AddSeconds(10);
                while (true)
                {
                    try
                    {
                        using (new TcpClient("127.0.0.1", port)) { }
                        return;
                    }
                    catch (SocketException) when (DateTime.Now < deadline)
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            public void Dispose()
            {
                // Kills the server and waits for the process to exit before the test goes on.
                process.Kill();
                process.WaitForExit();
            }
        }

        [Fact]
        public void StartingTheAppReadsThePricesFromTheRemoteConfig()
        {
            var phone = Phone.Install();
            // Serves the stubs/firebase folder so that the remote config URL can point at
            // appfeaturetoggles.json there.
            using (var server = new StaticServer(Path.Combine(RepoRoot(), "stubs", "firebase")))
            {
                // The URL is stored before Launch, because starting the app is what reads the
                // remote config.
                AppSettingsService.SetString(AppFeatureTogglesService.RemoteConfigUrlKey, server.Url + "appfeaturetoggles.json");
                phone.Launch();
                // Waits up to 15 s for the fetch started at launch to mark the current app as
                // Paid.
                phone.WaitUntil(() => AppSettings.CurrentAppPriceEnum == AppPriceEnum.Paid, 15000);
                Assert.True(AppSettings.AppFeatureToggles.ShowGetAppForFreeBETA);
                Assert.True(AppSettings.AppFeatureToggles.ShowRateUsButton);
                Assert.False(AppSettings.AppFeatureToggles.ShowGetAppForFreeYouTube);
            }
        }

        [Fact]
        public void TogglesFallBackToDefaultsWhenTheRemoteConfigIsDown()
        {
            Phone.Install();
            // A free port with no server behind it makes the fetch fail, so defaults come back:
            // the listed toggles are off and Christmas is Free.
            AppSettingsService.SetString(AppFeatureTogglesService.RemoteConfigUrlKey, $"http://127.0.0.1:{FreePort()}/appfeaturetoggles.json");
            var toggles = new AppFeatureTogglesService().GetAppFeatureToggles().Result;
            Assert.False(toggles.ShowRateUsButton || toggles.ShowGetAppForFreeBETA || toggles.ShowGetAppForFreeSHARE);
            Assert.Equal(AppPriceEnum.Free, toggles.CurrentAppPrices.ChristmasCountdown);
        }

        [Fact]
        public void BlogPostsAreNewOnlyUntilChecked()
        {
            Phone.Install();
            // A unique temp folder holds a two-item RSS 2.0 feed; finally deletes it even if the
            // server fails to start.
            string folder = Path.Combine(Path.GetTempPath(), "countdown-feed-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "feed.xml"),
                "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>Blog</title><link>http://127.0.0.1/</link><description>d</description>" +
                "<item><title>First</title><link>http://127.0.0.1/1</link><pubDate>Mon, 01 Jan 2024 10:00:00 GMT</pubDate></item>" +
                "<item><title>Second</title><link>http://127.0.0.1/2</link><pubDate>Tue, 02 Jan 2024 10:00:00 GMT</pubDate></item>" +
                "</channel></rss>");
            try
            {
                using (var server = new StaticServer(folder))
                {
                    AppSettingsService.SetString(RssService.BlogRssFeedUrlKey, server.Url + "feed.xml");
                    // The first read returns both posts as new. The second returns none because
                    // the first read marked them as checked.
                    Assert.Equal(new[] { "First", "Second" }, RssService.GetNewPosts().Result.Select(s => s.Title.Text));
                    Assert.Empty(RssService.GetNewPosts().Result);
                    // DebugDisregardBlogDate makes both posts count as new again.
                    AppSettings.DebugDisregardBlogDate = true;
                    Assert.Equal(2, RssService.GetNewPosts().Result.Count());
                    // For a file that is not there the server answers with an HTTP error, and the
                    // result is null rather than an empty sequence.
                    AppSettingsService.SetString(RssService.BlogRssFeedUrlKey, server.Url + "missing.xml");
                    Assert.Null(RssService.GetNewPosts().Result);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // ---------- Slideshow, email ----------

        [Fact]
        public void SlideshowGoesThroughTheSelectedPhotosElseAllPhotosAndWraps()
        {
            InstallAs(AppNameEnum.ChristmasCountdown);
            var master = AppSettings.MasterPhotoList;
            // With no selection, the next photo after the default first master photo is master[1],
            // and it is stored as SelectedImage.
            Assert.Equal(master[1], AppSettingsService.GetNextPhotoForSlideshow());
            Assert.Equal(master[1], AppSettings.SelectedImage);
            // From the last master photo the slideshow wraps around to master[0].
            AppSettings.SelectedImage = master.Last();
            Assert.Equal(master[0], AppSettingsService.GetNextPhotoForSlideshow());

            // With a selection, the slideshow moves through the selected photos only: from
            // master[2] to master[4], then master[5], then back to master[2].
            AppSettings.SelectedImages = new List<string> { master[5], master[2], master[4] };
            AppSettings.SelectedImage = master[2];
            Assert.Equal(master[4], AppSettingsService.GetNextPhotoForSlideshow());
            Assert.Equal(master[5], AppSettingsService.GetNextPhotoForSlideshow());
            Assert.Equal(master[2], AppSettingsService.GetNextPhotoForSlideshow());
        }

        [Fact]
        public void SlideshowIntervalTextIsReadInMinutes()
        {
            InstallAs(AppNameEnum.ChristmasCountdown);
            // The default interval reads as 1440 minutes, one day.
            Assert.Equal(24 * 60, AppSettings.SelectedSlideshowIntervalMinuteValue);
            var expected = new Dictionary<string, int> { { "1 Minute", 1 }, { "30 Minutes", 30 }, { "2 Hours", 120 }, { "3 Days", 3 * 24 * 60 } };
            foreach (var pair in expected)
            {
                // The text is a count and a unit: "2 Hours" gives 120 and "3 Days" gives 4320.
                AppSettings.SelectedSlideshowInterval = pair.Key;
                Assert.Equal(pair.Value, AppSettings.SelectedSlideshowIntervalMinuteValue);
            }
            // Changing the interval raised the changed flag.
            Assert.True(AppSettings.SelectedSlideshowIntervalChanged);
        }

        [Fact]
        public void StoppedTimerNeverFiresAgain()
        {
            var phone = Phone.Install();
            int calls = 0;
            // The callback runs on the main thread every 50 ms. calls is read through OnMain so
            // that the reads happen on the same thread as the writes.
            var timer = new StoppableTimerService(TimeSpan.FromMilliseconds(50), () => calls++);
            phone.OnMain(() => timer.Start());
            phone.WaitUntil(() => calls >= 2);
            phone.OnMain(() => timer.Stop());
            int stoppedAt = phone.OnMain(() => calls);
            // 300 ms is six intervals; no call may arrive after Stop.
            Thread.Sleep(300);
            Assert.Equal(stoppedAt, phone.OnMain(() => calls));
            // The same timer can be started again after Stop.
            phone.OnMain(() => timer.Start());
            phone.WaitUntil(() => calls > stoppedAt);
            phone.OnMain(() => timer.Stop());
        }

        [Fact]
        public void EachEmailActionComposesItsOwnMailToTheDeveloper()
        {
            InstallAs(AppNameEnum.ChristmasCountdown);
            var subjects = new List<string>();
            // Each of the six senders composes through Email, to DeveloperEmailAddress only, with
            // a subject that starts with the app name and CurrentVersion.
            foreach (var send in new Func<System.Threading.Tasks.Task>[] { EmailService.SendContactMeEmail, EmailService.SendAskAQuestionEmail,
                EmailService.SendAppHelpEmail, EmailService.SendRequestAFeatureEmail, EmailService.SendReportABugEmail, EmailService.SendContactDeveloperEmail })
            {
                send().Wait();
                Assert.Equal(new[] { EmailService.DeveloperEmailAddress }, Email.LastRequest.To);
                Assert.StartsWith("Christmas Countdown " + VersionTracking.CurrentVersion, Email.LastRequest.Subject);
                subjects.Add(Email.LastRequest.Subject);
            }
            // Six distinct subjects, so no two actions share a subject.
            Assert.Equal(6, subjects.Distinct().Count());
        }
    }
}
