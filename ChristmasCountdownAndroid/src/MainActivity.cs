using Android.App;
using Android.OS;
using Shared;
using Shared.Enums;
using Shared.Models;
using Xamarin.Forms.Platform.Android;

namespace ChristmasCountdown.Android
{
    [Activity(Label = "Christmas Countdown", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            AppSettings.CurrentAppNameEnum = AppNameEnum.ChristmasCountdown;

            // A tapped notification starts this activity with its NameId; the main page shows that notification's message.
            LoadApplication(new App(Intent?.GetStringExtra("NameId") ?? ""));
        }
    }
}
