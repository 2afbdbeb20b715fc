/*
 * Exercises the Android head on a simulated phone from AndroidDevice and checks what reaches the
 * device-side fakes: push setup, ad requests in MobileAds.Requests, Analytics events, the share
 * sheet, widget broadcasts, alarms and posted notifications. A test installs the app and launches
 * it, then runs UI work through phone.OnMain. It waits for asynchronous effects with
 * phone.WaitUntil before asserting, because ad loads, page pushes and alarm handling finish off
 * the test thread. Settings such as AdTestMode and MobileAds.Offline are static, so a change stays
 * in effect for the rest of a test; the assembly therefore runs one test at a time.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.AppWidget;
using Android.Content;
using Android.Gms.Ads;
using Android.Provider;
using AndroidDevice;
using Microsoft.AppCenter.Analytics;
using Plugin.FirebasePushNotification;
using Shared.CustomControls;
using Shared.Enums;
using Shared.ExtentionMethods;
using Shared.Interfaces;
using Shared.Models;
using Shared.Pages;
using SharedAndroid.NotificationHandler;
using SharedAndroid.Renderers;
using SharedAndroid.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Application = Android.App.Application;

namespace Countdown.Tests
{
    public class AndroidTests
    {
        /// <summary>
        /// Common start of the test-mode ad unit ids; most assertions check only this prefix, and
        /// the full banner id is checked once.
        /// </summary>
        private const string TestUnitPrefix = "ca-app-pub-3940256099942544/";

        /// <summary>
        /// Installs the app on a new simulated phone and launches it. Tests that must change
        /// something between install and launch, such as the package name, call Install and Launch
        /// themselves.
        /// </summary>
        private static Phone Start()
        {
            Phone phone = Phone.Install();
            phone.Launch();
            return phone;
        }

        [Fact]
        public void MainApplicationSetsUpPushOnlyForTheDisneyPackage()
        {
            // Under the default package, the launch sets up no push handler and no push channel.
            Start();
            Assert.Null(FirebasePushNotificationManager.NotificationHandler);
            Assert.False(NotificationManager.Instance.Channels.ContainsKey("FirbasePushNotificationChannel"));

            // A second install, with the package name changed before launch, is what turns push
            // setup on. The channel key is the app's spelling, FirbasePushNotificationChannel, and
            // is matched exactly as written.
            Phone phone = Phone.Install();
            Application.Context.PackageName = "com.example.development.DisneyCountdown";
            phone.Launch();
            Assert.IsType<CustomPushNotificationHandler>(FirebasePushNotificationManager.NotificationHandler);
            NotificationChannel channel = NotificationManager.Instance.Channels["FirbasePushNotificationChannel"];
            Assert.Equal("Disney News", channel.Name);
            Assert.Equal(NotificationImportance.Max, channel.Importance);
        }

        [Fact]
        public void BannerStepsDownTheTiersOnNoFillAndLoadsTheTestUnitInTestMode()
        {
            Phone phone = Start();
            // Pushing a page that holds the banner makes its renderer request an ad. Without test
            // mode it steps through the High, Medium and All tiers, so it makes three requests.
            phone.OnMain(() => phone.CurrentPage.Navigation.PushAsync(new ContentPage { Content = new AdBannerTrivia { AdBannerType = AdBannerTypesEnum.NewFeatureVoting } }));
            phone.WaitUntil(() => MobileAds.Requests.Count == 3);
            // The empty action acts as a barrier on the main thread, so work queued there runs
            // before the request list is read.
            phone.OnMain(() => { });
            // High and Medium have no unit for this app, All has one; after All fails nothing more is asked.
            Assert.Equal(new[] { null, null, "ca-app-pub-0000000000000000/0000000008" }, MobileAds.Requests);

            // With AdTestMode on, the banner asks for the test unit, which fills at the first
            // tier, so exactly one request is made.
            MobileAds.Requests.Clear();
            AppSettings.AdTestMode = true;
            var banner = new AdBannerTrivia { AdBannerType = AdBannerTypesEnum.NewFeatureVoting };
            phone.OnMain(() => phone.CurrentPage.Navigation.PushAsync(new ContentPage { Content = banner }));
            phone.WaitUntil(() => MobileAds.Requests.Count == 1);
            phone.OnMain(() => { });
            Assert.StartsWith(TestUnitPrefix, Assert.Single(MobileAds.Requests));
            // The renderer registered for this banner element shows that the native control is an
            // AdView at the standard banner size.
            var renderer = (AdBanner_DroidInAppTrivia)FormsAppCompatActivity.Current.Renderers[banner];
            Assert.Equal(AdSize.Banner, Assert.IsType<AdView>(renderer.Control).AdSize);

            // Offline the test unit fails too: it is asked once per tier, then no more.
            MobileAds.Requests.Clear();
            // A fixed wait is used instead of WaitUntil so that a fourth request, if one came,
            // would also show up. AdTestMode is still on from above, and this banner keeps its
            // default AdBannerType.
            MobileAds.Offline = true;
            phone.OnMain(() => phone.CurrentPage.Navigation.PushAsync(new ContentPage { Content = new AdBannerTrivia() }));
            phone.Wait(1000);
            Assert.Equal(Enumerable.Repeat(TestUnitPrefix + "6300978111", 3), MobileAds.Requests.ToArray());
        }

        [Fact]
        public void BannerInThePreLaunchTestLabLoadsTheTestUnit()
        {
            Phone phone = Start();
            // Only the firebase.test.lab secure setting is set here, with AdTestMode left off, and
            // that is enough for the banner to use the test unit.
            Settings.Secure.PutString(Application.Context.ContentResolver, "firebase.test.lab", "true");
            phone.OnMain(() => phone.CurrentPage.Navigation.PushAsync(new ContentPage { Content = new AdBannerTrivia() }));
            phone.WaitUntil(() => MobileAds.Requests.Count == 1);
            Assert.StartsWith(TestUnitPrefix, MobileAds.Requests[0]);
        }

        [Theory]
        [InlineData(typeof(RewardedAdRenderer), AdRewardedTypeEnum.Slideshow)]
        [InlineData(typeof(RewardedAdRendererInAppTrivia), AdRewardedTypeEnum.RewardedHintInAppTrivia)]
        [InlineData(typeof(InterstitialAdRenderer), AdRewardedTypeEnum.InterstitialTrivia)]
        [InlineData(typeof(InterstitialAdRendererInAppTrivia), AdRewardedTypeEnum.InterstitialInAppTrivia)]
        public async Task RewardedAdFailsOverTheTiersThenPlaysATestAdToItsReward(Type rendererType, AdRewardedTypeEnum adType)
        {
            Phone phone = Start();
            // Each renderer type implements one of the two interfaces. The other cast gives null,
            // and the null-conditional calls below skip it.
            object ad = Activator.CreateInstance(rendererType);
            var rewarded = ad as IRewardedAd;
            var interstitial = ad as IInterstitialAd;
            Action initialize = () =>
            {
                rewarded?.InitializeRewardVideo(adType);
                interstitial?.InitializeInterstitialAd(adType);
            };
            // The interstitial branch is reached only when the renderer is not rewarded, because
            // rewarded?.IsLoaded is null then.
            Func<bool> isLoaded = () => rewarded?.IsLoaded ?? interstitial.IsLoaded;
            Func<Task<bool>> start = () => rewarded?.StartRewardedVideoAd() ?? interstitial.StartInterstitialAd();
            // Failure events are counted from the number already recorded, so the wait below is
            // for this ad's failure only.
            int failures = Analytics.Events.Count(e => e.Key == "Ad Failed To Load");

            phone.OnMain(initialize);
            // Three requests and one failure event mean that every tier was tried and failed.
            phone.WaitUntil(() => Analytics.Events.Count(e => e.Key == "Ad Failed To Load") == failures + 1);
            Assert.Equal(3, MobileAds.Requests.Count);
            Assert.False(isLoaded());
            // No ad to show: no reward.
            Assert.False(await phone.OnMain(start));

            // In test mode the first tier loads, so start can show the ad and report true.
            AppSettings.AdTestMode = true;
            phone.OnMain(initialize);
            phone.WaitUntil(isLoaded);
            // The show task is polled until it completes on the phone's schedule rather than
            // awaited right away.
            Task<bool> shown = phone.OnMain(start);
            phone.WaitUntil(() => shown.IsCompleted);
            Assert.True(await shown);
            // The next ad is loaded once this one closes.
            phone.WaitUntil(isLoaded);
            // Five requests: the three failed tiers, the test ad that was shown, and the next ad
            // loaded after it closed.
            Assert.Equal(5, MobileAds.Requests.Count);

            // Shown, and the next one fails offline: the earlier reward is not given again.
            Assert.True(await phone.OnMain(() => { MobileAds.Offline = true; return start(); }));
            // Offline, the reload after that show fails through the tiers and logs exactly one
            // more failure event.
            phone.WaitUntil(() => Analytics.Events.Count(e => e.Key == "Ad Failed To Load") == failures + 2);
            // With nothing loaded, start gives false again, so the earlier true is not replayed.
            Assert.False(await phone.OnMain(start));
        }

        [Fact]
        public async Task ShareServiceReachesThePhonesShareSheet()
        {
            Start();
            // The app registered this service at launch.
            var share = DependencyService.Get<IXamarinEssentialsShare>();

            await share.ShareAppStoreListing();
            var listing = Assert.IsType<Xamarin.Essentials.ShareTextRequest>(Xamarin.Essentials.Share.LastRequest);
            Assert.Equal(AppSettings.CurrentAppNameText, listing.Subject);
            // The app name goes in Subject; Title carries the recommendation sentence.
            Assert.Equal("You should check out the " + AppSettings.CurrentAppNameText + " App!", listing.Title);

            // The service clears any PresentationSourceBounds the caller set, then passes the same
            // request object on.
            var post = new Xamarin.Essentials.ShareTextRequest { Uri = "https://blog.example/post", PresentationSourceBounds = new System.Drawing.Rectangle(1, 2, 3, 4) };
            await share.ShareBlogPost(post);
            Assert.Same(post, Xamarin.Essentials.Share.LastRequest);
            Assert.Equal(System.Drawing.Rectangle.Empty, post.PresentationSourceBounds);

            // A notification request is passed on as the same object, with no change checked.
            var notification = new Xamarin.Essentials.ShareTextRequest { Text = "Trivia" };
            await share.ShareNotification(notification);
            Assert.Same(notification, Xamarin.Essentials.Share.LastRequest);
        }

        [Fact]
        public void NewMainPageUiSettingUpdatesPlacedWidgetsAndKeepsOneMinuteAlarm()
        {
            Phone phone = Start();
            Context context = Application.Context;
            // No widget is placed yet, so toggling the UI setting sends no broadcast addressed to
            // a component.
            Assert.False(DependencyService.Get<IUpdateWidget>().WidgetIsInUse());
            phone.OnMain(() => AppSettings.ShowNewMainPageUI = false);
            Assert.DoesNotContain(Context.Broadcasts, b => b.Component != null);

            // Placing widget id 7 for this provider puts a widget in use. The next toggle then
            // sends exactly one update aimed at that provider, carrying id 7.
            var widget = new ComponentName(context.PackageName, "ChristmasCountdown.Android.CountdownWidget");
            AppWidgetManager.GetInstance(context).Placed[widget] = new[] { 7 };
            phone.OnMain(() => AppSettings.ShowNewMainPageUI = true);
            Intent update = Assert.Single(Context.Broadcasts, b => widget.Equals(b.Component));
            Assert.Equal(new[] { 7 }, update.Extras.Get(AppWidgetManager.ExtraAppwidgetIds));

            // Set twice, the refresh alarm is still one, repeating each minute from a whole minute.
            Alarm alarm = Assert.Single(AlarmManager.Instance.Alarms, a => a.Operation.Intent.Action == AppWidgetManager.ActionAppwidgetUpdate);
            Assert.Equal(60000, alarm.IntervalMillis);
            // A TriggerAtMillis divisible by 60000 puts the first run on a whole minute of Unix
            // time.
            Assert.Equal(0, alarm.TriggerAtMillis % 60000);
            // Firing the alarm broadcasts the widget update action, limited to the app's own
            // package.
            phone.OnMain(() => AlarmManager.Instance.Fire(alarm));
            Intent refresh = Context.Broadcasts.Last();
            Assert.Equal((AppWidgetManager.ActionAppwidgetUpdate, context.PackageName), (refresh.Action, refresh.Package));
        }

        [Fact]
        public void DepartureDateSchedulesTheNotificationsAheadAndTheirTapOpensTheApp()
        {
            Phone phone = Start();
            phone.OnMain(() =>
            {
                // With the Disney variant, notifications on and a departure 30 days out, the
                // alarms read below are the ones the app scheduled for that date.
                AppSettings.CurrentAppNameEnum = AppNameEnum.CountdownToTheMouse;
                AppSettings.SendNotifications = true;
                AppSettings.DepartureDate = DateTime.Today.AddDays(30);
            });

            // Those sent some days after the date was set are ahead; the fixed ones (2000+ days before) are past.
            var scheduled = AlarmManager.Instance.Alarms.Where(a => a.Operation.Intent.Component?.Type == typeof(NotificationReceiver)).ToList();
            Assert.Equal(new[] { "GetAppForFreeYouTubeAndInstagram", "HaveYouVotedYet", "NewFeatureMiniWidgets", "NewFeatureTrivia" },
                scheduled.Select(a => a.Operation.Intent.GetStringExtra("NameId")).OrderBy(n => n));
            Alarm trivia = scheduled.Single(a => a.Operation.Intent.GetStringExtra("NameId") == "NewFeatureTrivia");
            // The trigger is today plus 5 days at local midnight, in Unix milliseconds: 5 days
            // after the date was set, and 25 days before a departure that is 30 days out.
            Assert.Equal(new DateTimeOffset(DateTime.Today.AddDays(5)).ToUnixTimeMilliseconds(), trivia.TriggerAtMillis);

            // Firing posts notification id 39 with the Disney trivia title and drops the one-shot
            // alarm from the list.
            phone.OnMain(() => AlarmManager.Instance.Fire(trivia));
            Notification posted = NotificationManager.Instance.Posted[39];
            Assert.Equal("Disney Trivia Anyone?", posted.Extras.GetString(Notification.ExtraTitle));
            Assert.DoesNotContain(trivia, AlarmManager.Instance.Alarms);

            // Tapping the notification opens the trivia main page and clears it from the posted
            // list.
            phone.OnMain(() => NotificationManager.Instance.Tap(39));
            phone.WaitUntil(() => phone.CurrentPage is Shared.Pages.TriviaPages.MainPage);
            Assert.Empty(NotificationManager.Instance.Posted);
        }

        [Fact]
        public void NotificationsOffCancelsTheScheduledOnes()
        {
            Phone phone = Start();
            phone.OnMain(() =>
            {
                AppSettings.CurrentAppNameEnum = AppNameEnum.CountdownToTheMouse;
                AppSettings.SendNotifications = true;
                AppSettings.DepartureDate = DateTime.Today.AddDays(30);
                // Turning notifications off and then setting another date leaves no
                // NotificationReceiver alarm, so the alarms for the first date were cancelled.
                AppSettings.SendNotifications = false;
                AppSettings.DepartureDate = DateTime.Today.AddDays(40);
            });
            Assert.DoesNotContain(AlarmManager.Instance.Alarms, a => a.Operation.Intent.Component?.Type == typeof(NotificationReceiver));

            // Android grants the permission; asking for it opens the app's notification settings.
            var helper = DependencyService.Get<INotificationHelper>();
            Assert.True(helper.IOSNotificationPermissionsIsGrantedDependency());
            Intent opened = null;
            // The launcher is replaced only around this call and restored in finally, so later
            // activity launches on the phone behave normally even if the call throws.
            Action<Intent> launcher = Context.ActivityLauncher;
            Context.ActivityLauncher = intent => opened = intent;
            try
            {
                helper.GetNotificationPermissionsDependency();
            }
            finally
            {
                Context.ActivityLauncher = launcher;
            }
            Assert.Equal(Settings.ActionAppNotificationSettings, opened.Action);
            Assert.Equal(Application.Context.PackageName, opened.GetStringExtra(Settings.ExtraAppPackage));
        }
    }
}
