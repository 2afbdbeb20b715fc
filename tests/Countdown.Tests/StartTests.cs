/*
 * Launches the installed Christmas head on a simulated phone and checks what a user first sees:
 * the main page counting down to the next Christmas, the Android and Forms types the head starts,
 * and the beta notice. A notification launch opens that notice once, and a later return to the
 * main page does not bring it back.
 */
using System;
using AndroidDevice;
using ChristmasCountdown.Android;
using Shared;
using Shared.Enums;
using Shared.Models;
using Shared.Pages.MainPage;
using SharedAndroid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Countdown.Tests
{
    public class StartTests
    {
        [Fact]
        public void LaunchStartsTheHeadAndTheMainPageShowsTheDaysLeftToChristmas()
        {
            Phone phone = Phone.Install();
            phone.Launch();

            // This is Christmas of this year, moved to next year once today is past it. On
            // Christmas Day itself the dates are equal, so the count is 0 and is not moved.
            var christmas = new DateTime(DateTime.Today.Year, 12, 25);
            if (DateTime.Today > christmas)
            {
                christmas = christmas.AddYears(1);
            }
            string daysLeft = (christmas - DateTime.Today).Days.ToString();
            MainPageFlyoutDetail mainPage = phone.OnMain(() => ((NavigationPage)((MainPageFlyout)Application.Current.MainPage).Detail).RootPage as MainPageFlyoutDetail);
            // The label is polled rather than read once, because the page fills the count after it
            // appears.
            phone.WaitUntil(() => mainPage.FindByName<Label>("lblDaysToGo").Text == daysLeft);

            Assert.IsType<MainApplication>(Android.App.Application.Context);
            Assert.IsType<MainActivity>(FormsAppCompatActivity.Current);
            Assert.IsType<App>(Application.Current);
            Assert.Equal(AppNameEnum.ChristmasCountdown, AppSettings.CurrentAppNameEnum);
            // Up to three Back presses close whatever lies over the main page, such as a
            // first-start notice, so the screen text starts with the page title.
            for (int i = 0; i < 3 && phone.CurrentPage != mainPage; i++)
            {
                phone.Back();
            }
            string screen = phone.Screen();
            Assert.StartsWith("== Christmas Countdown ==", screen);
            Assert.DoesNotContain("Beta Testing Needed!", screen);
        }

        [Fact]
        public void LaunchFromTheBetaNotificationShowsItsMessage()
        {
            Phone phone = Phone.Install();
            // Only an app that has started before has notifications to tap.
            phone.Launch();
            // A second launch with an argument, which the head handles as a tap on the
            // notification of that name.
            phone.Launch("BetaUpdate08032022");

            for (int i = 0; i < 3 && !(phone.CurrentPage is MainPageFlyoutDetail); i++)
            {
                phone.Back();
            }
            phone.WaitUntil(() => phone.Screen().Contains("Beta Testing Needed!"));
            if (phone.Screen().Contains("] button \"Check Them Later\""))
            {
                // The first start's past-due notice may lie on top of it (numbered, so on top); a user answers that first.
                phone.Tap("Check Them Later");
            }
            phone.Tap("Close");

            Assert.DoesNotContain("Beta Testing Needed!", phone.Screen());
            Assert.True(AppSettings.NewBetaMessageAlreadyShown);

            // Shown once: the page appearing again after another page does not bring it back.
            phone.Menu();
            phone.Tap("Settings");
            phone.Back();
            // The pause gives the page's appearing code time to run before the screen is checked
            // again.
            phone.Wait(500);
            Assert.DoesNotContain("Beta Testing Needed!", phone.Screen());
        }
    }
}
