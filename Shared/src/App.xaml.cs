using Shared.Models;
using Shared.Pages.MainPage;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App(string cameFromNotificationTitle = "")
        {
            InitializeComponent();
            SetThemeColors();

            // The first start stamps the download date once; the rate-us and new-design checks read it.
            if (!AppSettings.FirstUseInitializationComplete)
            {
                AppSettings.AppDownloadDate = DateTime.Now;
                AppSettings.FirstUseInitializationComplete = true;
            }

            MainPage = new MainPageFlyout(cameFromNotificationTitle);
        }

        /// <summary>
        /// Theme colour resources taken from AppliedThemeCardHexNumber; pages use them as DynamicResource.
        /// </summary>
        public static void SetThemeColors()
        {
            var themeColor = Color.FromHex(AppSettings.AppliedThemeCardHexNumber);
            Current.Resources["SelectedAppThemeColor"] = themeColor;
            Current.Resources["SelectedAppThemeColorOp60"] = themeColor.MultiplyAlpha(0.6);
        }
    }
}
