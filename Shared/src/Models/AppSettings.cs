/*
 * Exposes the app's persisted preferences and per-variant behaviour as static properties, so pages
 * and services read and write settings without keeping any state of their own. Most properties
 * pass a fixed string key to AppSettingsService's typed getters and setters, and lists are kept as
 * comma-joined strings. Many flags derive from CurrentAppNameEnum, so that stored value decides
 * which app variant the rest of the class describes. Some setters do more than store: changing the
 * target date or time stamps DepartureDateSetDate and recalculates the days-left text, and some
 * also send analytics or refresh the widget and notifications through DependencyService.
 */
using Shared.Enums;
using Shared.ExtentionMethods;
using Shared.FirebaseModels;
using Shared.Images;
using Shared.Interfaces;
using Shared.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Shared.Models
{
    /// <summary>
    /// The screen metrics and AppFeatureToggles are fixed once the type initializes. The stored
    /// settings are not cached here; they are read again from AppSettingsService on every access.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// True for every variant except AppNameEnum.DisneyTrivia, so the trivia variant is the
        /// only one treated as running outside the countdown app.
        /// </summary>
        public static bool RunningWithinCountdownApp
        {
            get
            {
                return CurrentAppNameEnum != AppNameEnum.DisneyTrivia;
            }
        }


        /// <summary>
        /// Converts physical pixels to device-independent units; for example, a display 1080 pixels
        /// wide at density 3 gives 360. The initializer runs once, when the class is first touched,
        /// so later orientation or display changes are not reflected.
        /// </summary>
        public static double ScreenWidth { get; } = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
        public static double ScreenHeight { get; } = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
        /// <summary>
        /// Uses the width computed above. In the 1080-pixel, density-3 example the screen counts as
        /// small, because 360 is not greater than 360.
        /// </summary>
        public static bool IsSmallScreen { get; } = ScreenWidth <= 360;


        /// <summary>
        /// Defaults to false when the key has never been written. As with the other boolean
        /// settings, the default passed here is what a fresh install sees.
        /// </summary>
        public static bool ShrinkDisplay
        {
            get
            {
                return AppSettingsService.GetBool("ShrinkDisplay", false);
            }
            set
            {
                AppSettingsService.SetBool("ShrinkDisplay", value);
            }
        }

        /// <summary>
        /// Stored as the enum's integer value, so reordering or renumbering AppNameEnum members
        /// would change the meaning of values already saved on devices. Every variant flag and
        /// every variant switch below reads this again on each call.
        /// </summary>
        public static AppNameEnum CurrentAppNameEnum
        {
            get
            {
                return (AppNameEnum)AppSettingsService.GetInt("CurrentAppNameEnum");
            }
            set
            {
                AppSettingsService.SetInt("CurrentAppNameEnum", (int)value);
            }
        }

        public static bool IsDisneyCountdown { get { return CurrentAppNameEnum == AppNameEnum.CountdownToTheMouse; } }
        public static bool IsDisneylandCountdown { get { return CurrentAppNameEnum == AppNameEnum.CountdownToTheMouseDisneyland; } }

        /// <summary>
        /// A public static field created once with the type and shared by all callers; since it
        /// isn't readonly, any caller can replace the instance.
        /// </summary>
        public static AppFeatureToggles AppFeatureToggles = new AppFeatureToggles();

        /// <summary>
        /// True for the CountdownToTheMouse variant and for the DisneyTrivia variant, and false for
        /// every other variant.
        /// </summary>
        public static bool ShowWDWTriviaButton
        {
            get
            {
                return CurrentAppNameEnum == AppNameEnum.CountdownToTheMouse || CurrentAppNameEnum == AppNameEnum.DisneyTrivia;
            }
        }

        public static bool IsIOS { get { return Device.RuntimePlatform == Device.iOS; } }
        public static bool IsAndroid { get { return Device.RuntimePlatform == Device.Android; } }
        /// <summary>
        /// Ads depend on the platform alone, so every Android variant reports ads enabled and no
        /// iOS variant does.
        /// </summary>
        public static bool AdsEnabled { get { return IsAndroid; } }

        /// <summary>
        /// The text comes from the Label extension method on the enum, not from the member's
        /// ToString.
        /// </summary>
        public static string CurrentAppNameText { get { return CurrentAppNameEnum.Label(); } }

        /// <summary>
        /// These flags combine the variant with the platform. IsNOTDisneyCountdown is true for
        /// every variant other than CountdownToTheMouse, including CountdownToTheMouseDisneyland.
        /// </summary>
        public static bool IsAndroidDisneyCountdown { get { return ((CurrentAppNameEnum == AppNameEnum.CountdownToTheMouse) && (IsAndroid)); } }
        public static bool IsIOSDisneyCountdown { get { return ((CurrentAppNameEnum == AppNameEnum.CountdownToTheMouse) && (IsIOS)); } }
        public static bool IsNOTDisneyCountdown { get { return !(CurrentAppNameEnum == AppNameEnum.CountdownToTheMouse); } }
        public static bool IsDisneyOrDisneylandCountdown { get { return ((CurrentAppNameEnum == AppNameEnum.CountdownToTheMouse) || (CurrentAppNameEnum == AppNameEnum.CountdownToTheMouseDisneyland)); } }
        public static bool IsAndroidDisneyOrDisneylandCountdown { get { return ((CurrentAppNameEnum == AppNameEnum.CountdownToTheMouse) || (CurrentAppNameEnum == AppNameEnum.CountdownToTheMouseDisneyland)) && IsAndroid; } }
        public static bool IsBeachCountdown { get { return CurrentAppNameEnum == AppNameEnum.CountdownToTheBeach; } }
        public static bool IsUniversalStudiosCountdown { get { return CurrentAppNameEnum == AppNameEnum.UniversalStudiosCountdown; } }
        public static bool IsCruiseCountdown { get { return CurrentAppNameEnum == AppNameEnum.CountdownToTheCruise; } }
        public static bool IsCountItDown { get { return CurrentAppNameEnum == AppNameEnum.CountItDown; } }
        public static bool IsWeddingCountdown { get { return CurrentAppNameEnum == AppNameEnum.CountdownToTheWedding; } }
        public static bool IsBirthdayCountdown { get { return CurrentAppNameEnum == AppNameEnum.BirthdayCountdown; } }
        public static bool IsCountdownWidgetAndMore { get { return CurrentAppNameEnum == AppNameEnum.CountdownWidgetAndMore; } }
        public static bool IsDisCruiseCountdown { get { return CurrentAppNameEnum == AppNameEnum.DisCruiseCountdown; } }
        public static bool IsHolidayCountdown { get { return CurrentAppNameEnum == AppNameEnum.HolidayCountdown; } }
        public static bool IsNewYearCountdown { get { return CurrentAppNameEnum == AppNameEnum.NewYearCountdown; } }
        public static bool IsRetirementCountdown { get { return CurrentAppNameEnum == AppNameEnum.RetirementCountdown; } }
        public static bool IsVacationCountdown { get { return CurrentAppNameEnum == AppNameEnum.VacationCountdown; } }
        public static bool IsChristmasCountdown { get { return CurrentAppNameEnum == AppNameEnum.ChristmasCountdown; } }
        /// <summary>
        /// The Christmas and birthday variants also share the gift name and gift icons used for the
        /// packing list further down.
        /// </summary>
        public static bool IsChristmasOrBirthdayCountdown { get { return (CurrentAppNameEnum == AppNameEnum.ChristmasCountdown || CurrentAppNameEnum == AppNameEnum.BirthdayCountdown); } }

        /// <summary>
        /// Delegates to AppSettingsService; CurrentAppPlayStoreLink further down returns the same
        /// value.
        /// </summary>
        public static string CurrentAppStoreUrl
        {
            get
            {
                return AppSettingsService.GetCurrentAppStoreUrl();
            }
        }

        public static bool AppFeatureDebugPanelEnabled
        {
            get
            {
                return AppSettingsService.GetBool("AppFeatureDebugPanelEnabled", false);
            }
            set
            {
                AppSettingsService.SetBool("AppFeatureDebugPanelEnabled", value);
            }
        }



        /// <summary>
        /// RateUsAnswered and RateUsShownCount are separate keys. Incrementing the count is a read
        /// followed by a write made by the caller; it is not an atomic update.
        /// </summary>
        public static bool RateUsAnswered
        {
            get
            {
                return AppSettingsService.GetBool("RateUsAnswered", false);
            }
            set
            {
                AppSettingsService.SetBool("RateUsAnswered", value);
            }
        }

        public static int RateUsShownCount
        {
            get
            {
                return AppSettingsService.GetInt("RateUsShownCount");
            }
            set
            {
                AppSettingsService.SetInt("RateUsShownCount", value);
            }
        }

        /// <summary>
        /// Rewarded-ad credits are plain counters with no bounds checked here. Callers decide when
        /// to add or spend them, and any value, including a negative one, is stored as given.
        /// </summary>
        public static int RewardedAdSlideshowCredits
        {
            get
            {
                return AppSettingsService.GetInt("RewardedAdSlideshowCredits");
            }
            set
            {
                AppSettingsService.SetInt("RewardedAdSlideshowCredits", value);
            }
        }

        public static int RewardedAdDevicePhotoCredits
        {
            get
            {
                return AppSettingsService.GetInt("RewardedAdDevicePhotoCredits");
            }
            set
            {
                AppSettingsService.SetInt("RewardedAdDevicePhotoCredits", value);
            }
        }

        public static int RewardedAdPackingListCredits
        {
            get
            {
                return AppSettingsService.GetInt("RewardedAdPackingListCredits");
            }
            set
            {
                AppSettingsService.SetInt("RewardedAdPackingListCredits", value);
            }
        }

        public static bool iOSWidgetExists
        {
            get
            {
                return AppSettingsService.GetBool("iOSWidgetExists", false);
            }
            set
            {
                AppSettingsService.SetBool("iOSWidgetExists", value);
            }
        }

        public static bool SlideshowUnlocked
        {
            get
            {
                return AppSettingsService.GetBool("SlideshowUnlocked", false);
            }
            set
            {
                AppSettingsService.SetBool("SlideshowUnlocked", value);
            }
        }

        /// <summary>
        /// Unlike most flags this one defaults to true, so a fresh install starts with it on, while
        /// ShowNewUI1Ring starts off.
        /// </summary>
        public static bool ShowNewUI4Ring
        {
            get
            {
                return AppSettingsService.GetBool("ShowNewUI4Ring", true);
            }
            set
            {
                AppSettingsService.SetBool("ShowNewUI4Ring", value);
            }
        }
        public static bool ShowNewUI1Ring
        {
            get
            {
                return AppSettingsService.GetBool("ShowNewUI1Ring", false);
            }
            set
            {
                AppSettingsService.SetBool("ShowNewUI1Ring", value);
            }
        }

        /// <summary>
        /// Stored as a double; nothing here clamps or validates the scale.
        /// </summary>
        public static double DeviceFontScale
        {
            get
            {
                return AppSettingsService.GetDouble("DeviceFontScale");
            }
            set
            {
                AppSettingsService.SetDouble("DeviceFontScale", value);
            }
        }


        /// <summary>
        /// IsFreeApp below is simply the negation, so there is no third state: an install with no
        /// stored value counts as free.
        /// </summary>
        public static bool FullApp
        {
            get
            {
                return AppSettingsService.GetBool("FullApp", false);
            }
            set
            {
                AppSettingsService.SetBool("FullApp", value);
            }
        }
        public static bool IsFreeApp { get { return !FullApp; } }

        public static bool JoinedBeta
        {
            get
            {
                return AppSettingsService.GetBool("JoinedBeta", false);
            }
            set
            {
                AppSettingsService.SetBool("JoinedBeta", value);
            }
        }

        public static bool NewBetaMessageAlreadyShown
        {
            get
            {
                return AppSettingsService.GetBool("NewBetaMessageAlreadyShown", false);
            }
            set
            {
                AppSettingsService.SetBool("NewBetaMessageAlreadyShown", value);
            }
        }

        public static bool FreeYouTubeInstagramPopUpAlreadyShown
        {
            get
            {
                return AppSettingsService.GetBool("FreeYouTubeInstagramPopUpAlreadyShown", false);
            }
            set
            {
                AppSettingsService.SetBool("FreeYouTubeInstagramPopUpAlreadyShown", value);
            }
        }

        public static bool NewUIMessageAlreadyShown
        {
            get
            {
                return AppSettingsService.GetBool("NewUIMessageAlreadyShown", false);
            }
            set
            {
                AppSettingsService.SetBool("NewUIMessageAlreadyShown", value);
            }
        }

        /// <summary>
        /// Rebuilt from MasterPhotos on every access. SelectedImage uses it to check the stored
        /// choice.
        /// </summary>
        public static List<string> MasterPhotoList
        {
            get
            {
                return MasterPhotos.GetAllPhotos();
            }
        }

        public static DateTime AppDownloadDate
        {
            get
            {
                return AppSettingsService.GetDateTime("AppDownloadDate");
            }
            set
            {
                AppSettingsService.SetDateTime("AppDownloadDate", value);
            }
        }

        /// <summary>
        /// The storage key here is "FirstUse", not the property name, and
        /// ResetVariablesDueToUpdateComplete likewise has its own key string. Renaming a property
        /// is harmless, but changing a key string leaves installs reading the default instead of
        /// their saved value.
        /// </summary>
        public static bool FirstUseInitializationComplete
        {
            get
            {
                return AppSettingsService.GetBool("FirstUse", false);
            }
            set
            {
                AppSettingsService.SetBool("FirstUse", value);
            }
        }

        public static bool ResetVariablesDueToUpdateComplete
        {
            get
            {
                return AppSettingsService.GetBool("ResetVariables03182022", false);
            }
            set
            {
                AppSettingsService.SetBool("ResetVariables03182022", value);
            }
        }

        public static string DefaultImage
        {
            get
            {
                return AppSettingsService.GetString("DefaultImage");
            }
            set
            {
                AppSettingsService.SetString("DefaultImage", value);
            }
        }

        public static bool SendNotifications
        {
            get
            {
                return AppSettingsService.GetBool("SendNotifications", false);
            }
            set
            {
                AppSettingsService.SetBool("SendNotifications", value);
            }
        }

        /// <summary>
        /// Only the Android CountdownToTheMouse variant mirrors this flag as a push topic
        /// subscription; the other variants only store it.
        /// </summary>
        public static bool SendNewBlogPostNotifications
        {
            get
            {
                return AppSettingsService.GetBool("SendNewBlogPostNotifications", false);
            }
            set
            {
                // The topic call comes before the flag is saved, so an exception from it
                // propagates and leaves the stored value unchanged.
                if (IsAndroidDisneyCountdown)
                {
                    if (value)
                    {
                        // The topic name is the enum member's ToString, so renaming
                        // FirbaseNotificationTopicEnum.DisneyNews would change which topic is
                        // subscribed.
                        Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.Subscribe(FirbaseNotificationTopicEnum.DisneyNews.ToString());
                    }
                    else
                    {
                        Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.Unsubscribe(FirbaseNotificationTopicEnum.DisneyNews.ToString());
                    }
                }
                AppSettingsService.SetBool("SendNewBlogPostNotifications", value);
            }
        }

        public static bool DisneyHotel
        {
            get
            {
                return AppSettingsService.GetBool("DisneyHotel", false);
            }
            set
            {
                AppSettingsService.SetBool("DisneyHotel", value);
            }
        }

        /// <summary>
        /// DisneyHotel, DisneyWorld and DisneyLand are independent keys; nothing here makes them
        /// exclusive of one another.
        /// </summary>
        public static bool DisneyWorld
        {
            get
            {
                return AppSettingsService.GetBool("DisneyWorld", false);
            }
            set
            {
                AppSettingsService.SetBool("DisneyWorld", value);
            }
        }

        public static bool DisneyLand
        {
            get
            {
                return AppSettingsService.GetBool("DisneyLand", false);
            }
            set
            {
                AppSettingsService.SetBool("DisneyLand", value);
            }
        }
        /// <summary>
        /// Holds the text last written, for example by AppSettingsService.CalcAndSetDaysLeftString.
        /// It is not recomputed on read, unlike DaysLeftCalculatedString below.
        /// </summary>
        public static string DaysLeftString
        {
            get
            {
                return AppSettingsService.GetString("DaysLeftString");
            }
            set
            {
                AppSettingsService.SetString("DaysLeftString", value);
            }
        }
        /// <summary>
        /// The start of the countdown, the counterpart of DepartureDate. Three variants compute it
        /// instead of reading the stored key, so for them the setter's write has no visible effect
        /// on the getter.
        /// </summary>
        public static DateTime DepartureDateSetDate
        {
            get
            {
                DateTime retval;

                switch(CurrentAppNameEnum)
                {
                    // The New Year countdown runs from January 1 to December 31 of the current
                    // year, matching DepartureDate's fixed target.
                    case AppNameEnum.NewYearCountdown:
                        retval = new DateTime(DateTime.Now.Year, 1, 1);
                        break;

                    // Before December 26 of year Y the start is December 26 of year Y-1; from
                    // December 26 of Y onward it is December 26 of Y. This is the same moment
                    // DepartureDate rolls its target to Y+1.
                    case AppNameEnum.ChristmasCountdown:
                        DateTime christmasDate = new DateTime(DateTime.Now.Year, 12, 26);
                        if(DateTime.Now < christmasDate)
                        {
                            christmasDate = new DateTime(DateTime.Now.Year - 1, 12, 26);
                        }
                        retval = christmasDate;
                        break;

                    // A birthday countdown spans exactly one year back from the target. This reads
                    // DepartureDateAndTime, so the stored DepartureTime shifts the start as well.
                    case AppNameEnum.BirthdayCountdown:
                        retval = DepartureDateAndTime.AddYears(-1);
                        break;

                    default:
                        retval = AppSettingsService.GetDateTime("DepartureDateSetDate");
                        break;
                }
                return retval;
            }
            set
            {
                AppSettingsService.SetDateTime("DepartureDateSetDate", value);
            }
        }

        public static bool EnableLogging
        {
            get
            {
                return AppSettingsService.GetBool("EnableLogging", false);
            }
            set
            {
                AppSettingsService.SetBool("EnableLogging", value);
            }
        }

        /// <summary>
        /// NoNotifyStart and NoNotifyFinish are stored as separate time-of-day spans; nothing here
        /// orders or validates them against each other.
        /// </summary>
        public static TimeSpan NoNotifyStart
        {
            get
            {
                return AppSettingsService.GetTimeSpan("NoNotifyStart");
            }
            set
            {
                AppSettingsService.SetTimeSpan("NoNotifyStart", value);
            }
        }

        public static TimeSpan NoNotifyFinish
        {
            get
            {
                return AppSettingsService.GetTimeSpan("NoNotifyFinish");
            }
            set
            {
                AppSettingsService.SetTimeSpan("NoNotifyFinish", value);
            }
        }

        public static bool FirstTimeUseQuestionsAnswered
        {
            get
            {
                return AppSettingsService.GetBool("FirstTimeUseQuestionsAnswered", false);
            }
            set
            {
                AppSettingsService.SetBool("FirstTimeUseQuestionsAnswered", value);
            }
        }

        public static bool SentDeveloperNote
        {
            get
            {
                return AppSettingsService.GetBool("SentDeveloperNote", false);
            }
            set
            {
                AppSettingsService.SetBool("SentDeveloperNote", value);
            }
        }

        public static bool CheckForPastDueNotificationsOnMainPageLoad
        {
            get
            {
                return AppSettingsService.GetBool("CheckForPastDueNotificationsOnMainPageLoad", false);
            }
            set
            {
                AppSettingsService.SetBool("CheckForPastDueNotificationsOnMainPageLoad", value);
            }
        }

        public static bool ShowDebugPanels
        {
            get
            {
                return AppSettingsService.GetBool("ShowDebugPanels", false);
            }
            set
            {
                AppSettingsService.SetBool("ShowDebugPanels", value);
            }
        }

        public static DateTime LastDateCheckedForPassedDue
        {
            get
            {
                return AppSettingsService.GetDateTime("LastDateCheckedForPassedDue");
            }
            set
            {
                AppSettingsService.SetDateTime("LastDateCheckedForPassedDue", value);
            }
        }

        public static bool SlideshowEnabled
        {
            get
            {
                return AppSettingsService.GetBool("SlideshowEnabled", false);
            }
            set
            {
                AppSettingsService.SetBool("SlideshowEnabled", value);
            }
        }

        public static bool AdTestMode
        {
            get
            {
                return AppSettingsService.GetBool("AdTestMode", false);
            }
            set
            {
                AppSettingsService.SetBool("AdTestMode", value);
            }
        }

        /// <summary>
        /// The suffixes 3 and 4 make these separate keys, so setting one leaves the other
        /// untouched.
        /// </summary>
        public static bool AlreadySetPastNotificationsAfterAppSettingsChange3
        {
            get
            {
                return AppSettingsService.GetBool("AlreadySetPastNotificationsAfterAppSettingsChange3", false);
            }
            set
            {
                AppSettingsService.SetBool("AlreadySetPastNotificationsAfterAppSettingsChange3", value);
            }
        }

        public static bool AlreadySetPastNotificationsAfterAppSettingsChange4
        {
            get
            {
                return AppSettingsService.GetBool("AlreadySetPastNotificationsAfterAppSettingsChange4", false);
            }
            set
            {
                AppSettingsService.SetBool("AlreadySetPastNotificationsAfterAppSettingsChange4", value);
            }
        }

        /// <summary>
        /// Stored as the enum's integer, so the same renumbering caution as for CurrentAppNameEnum
        /// applies.
        /// </summary>
        public static AppPriceEnum CurrentAppPriceEnum
        {
            get
            {
                return (AppPriceEnum)AppSettingsService.GetInt("CurrentAppPriceEnum");
            }
            set
            {
                AppSettingsService.SetInt("CurrentAppPriceEnum", (int)value);
            }
        }

        public static string ProductIdLocalizedPrice
        {
            get
            {
                return AppSettingsService.GetString("ProductIdLocalizedPrice");
            }
            set
            {
                AppSettingsService.SetString("ProductIdLocalizedPrice", value);
            }
        }

        public static bool DebugDisregardBlogDate
        {
            get
            {
                return AppSettingsService.GetBool("DebugDisregardBlogDate", false);
            }
            set
            {
                AppSettingsService.SetBool("DebugDisregardBlogDate", value);
            }
        }

        public static bool VotedForNextNewFeature
        {
            get
            {
                return AppSettingsService.GetBool("VotedForNextNewFeature", false);
            }
            set
            {
                AppSettingsService.SetBool("VotedForNextNewFeature", value);
            }
        }

        public static bool DebugVoting
        {
            get
            {
                return AppSettingsService.GetBool("DebugVoting", false);
            }
            set
            {
                AppSettingsService.SetBool("DebugVoting", value);
            }
        }
        /// <summary>
        /// Returns the raw comma-joined string that SelectedImages parses, neither split nor
        /// sorted.
        /// </summary>
        public static string SelectedImagesCommaDelString
        {
            get
            {
                return AppSettingsService.GetString("SelectedImages");
            }
        }

        /// <summary>
        /// Parses the stored comma-joined names. A blank or missing value gives an empty list, a
        /// value with no comma gives a one-item list, and anything else is split and sorted. For
        /// example, storing ["b","a"] saves "b,a", which reads back as ["a","b"]. Names must not
        /// contain commas, or they are split apart on read.
        /// </summary>
        public static List<string> SelectedImages
        {
            get
            {
                string fullList = AppSettingsService.GetString("SelectedImages");
                if (!String.IsNullOrWhiteSpace(fullList))
                {
                    if (fullList.IndexOf(',') == -1)
                    {
                        List<string> returnValue =  new List<string>();
                        returnValue.Add(fullList);
                        return returnValue;
                    }
                    else
                    {
                        // Sorting uses the default string comparer, so the read order can differ
                        // from the written order. An empty segment, as in "a,,b", survives as an
                        // empty-string entry.
                        return fullList.Split(',').OrderBy(s => s).ToList();
                    }
                }
                else
                {
                    return new List<string>();
                }
            }
            set
            {
                // Joins the names in the order given, without sorting. An empty list stores an
                // empty string, which reads back as an empty list.
                AppSettingsService.SetString("SelectedImages", string.Join(",", value));
            }
        }

        /// <summary>
        /// Int32.Parse throws a FormatException if the current build string isn't a plain integer.
        /// </summary>
        public static int ApplicationApkVersionNumber { get { return Int32.Parse(VersionTracking.CurrentBuild); } }
        public static string ApplicationApkVersionNameText { get { return "Version: " + VersionTracking.CurrentVersion; } }

        /// <summary>
        /// Computed from DaysLeft on each read, unlike the stored DaysLeftString.
        /// </summary>
        public static string DaysLeftCalculatedString { get { return "Days Left: " + DaysLeft.ToString(); } }


        /// <summary>
        /// Counts whole days until the end of the target day; the span is truncated toward zero. At
        /// 10:00 the day before the target, 1 day 14 hours remain, giving 1. At 10:00 on the target
        /// day, 14 hours remain, giving 0. Only after more than a full day has passed does Days
        /// turn negative, and it is then clamped to 0.
        /// </summary>
        public static int DaysLeft
        {
            get
            {
                // Uses DepartureDate, not DepartureDateAndTime, so the stored DepartureTime has no
                // effect on the count.
                var timeSpan = DepartureDate.AddDays(1).Subtract(DateTime.Now);
                if (timeSpan.Days < 0)
                {
                    return 0;
                }
                else
                {
                    return timeSpan.Days;
                }
            }
        }

        /// <summary>
        /// The New Year and Christmas targets are fixed at midnight regardless of the stored time,
        /// matching their computed DepartureDate; every other variant reads the stored time of day.
        /// </summary>
        public static TimeSpan DepartureTime
        {
            get
            {
                TimeSpan retval;

                switch(CurrentAppNameEnum)
                {
                    case AppNameEnum.NewYearCountdown:
                    case AppNameEnum.ChristmasCountdown:
                        retval = new TimeSpan(0, 0, 0);
                        break;
                    
                    default:
                        retval = AppSettingsService.GetTimeSpan("DepartureTime");
                        break;
                }
                return retval;
            }
            // Saving a time always restarts the countdown: the set date becomes now and the
            // days-left text is recalculated. Unlike DepartureDate's setter, nothing checks
            // whether the value changed.
            set
            {
                AppSettingsService.SetTimeSpan("DepartureTime", value);
                DepartureDateSetDate = DateTimeNow;
                AppSettingsService.CalcAndSetDaysLeftString();
            }
        }

        /// <summary>
        /// Adds the time of day to whatever DepartureDate holds. For New Year and Christmas both
        /// parts are computed, giving midnight on the target day.
        /// </summary>
        public static DateTime DepartureDateAndTime { get { return DepartureDate.Add(DepartureTime); } }



        /// <summary>
        /// Unlike the other list getters, this one writes on read. When nothing is stored, it seeds
        /// the list with the current variant's free photos from MasterPhotos and saves it. The
        /// stored order is kept, not sorted.
        /// </summary>
        public static List<string> UnlockedImages
        {
            get
            {
                string fullList = AppSettingsService.GetString("UnlockedImages");
                if (!String.IsNullOrWhiteSpace(fullList))
                {
                    return fullList.Split(',').ToList();
                }
                else
                {
                    List<string> newList = MasterPhotos.GetCurrentAppFreePhotos();
                    // Persisting the seed fixes the starting set at first read, so later changes
                    // to the free-photo set don't reach installs that already hold a stored list.
                    AppSettingsService.SetString("UnlockedImages", string.Join(",", newList));
                    return newList;
                }
            }
            set
            {
                AppSettingsService.SetString("UnlockedImages", string.Join(",", value));
            }
        }

        public static bool IsOutOfUSATestMode
        {
            get
            {
                return AppSettingsService.GetBool("IsOutOfUSATestMode", false);
            }
            set
            {
                AppSettingsService.SetBool("IsOutOfUSATestMode", value);
            }
        }

        /// <summary>
        /// Reads the local clock; the two departure setters stamp DepartureDateSetDate through this
        /// property.
        /// </summary>
        public static DateTime DateTimeNow { get { return System.DateTime.Now; } }

        /// <summary>
        /// Returns null rather than an empty list when nothing is stored, so callers must check for
        /// null. When a value is present, the entries come back sorted with the default string
        /// comparer.
        /// </summary>
        public static List<string> IosNotificationsToDeliverInApp
        {
            get
            {
                string fullList = AppSettingsService.GetString("IosNotificationsToDeliverInApp");
                if (!String.IsNullOrWhiteSpace(fullList))
                {
                    return fullList.Split(',').OrderBy(s => s).ToList();
                }

                return null;
            }
            set
            {
                // string.Join needs a non-null list here, so clear the setting by assigning an
                // empty list.
                AppSettingsService.SetString("IosNotificationsToDeliverInApp", string.Join(",", value));
            }
        }

        /// <summary>
        /// News, planning and trivia visibility are fixed per variant here, not stored.
        /// ShowSlideshowForCurrentApp further down is the inverse of the news and planning
        /// condition.
        /// </summary>
        public static bool ShowDisneyNewsForCurrentApp { get { return IsDisneyCountdown; } }
        public static bool ShowPlanningResourcesForCurrentApp { get { return IsDisneyCountdown; } }
        public static bool ShowTriviaForCurrentApp { get { return (IsDisneyOrDisneylandCountdown); } }

        /// <summary>
        /// Every variant except retirement and New Year shows a packing list. The date and time
        /// pickers are hidden for the two variants whose target is computed.
        /// </summary>
        public static bool ShowPackingListForCurrentApp { get { return ((!IsRetirementCountdown) && (!IsNewYearCountdown)); } }

        public static bool ShowDateAndTimePickersForCurrentApp { get { return ((!IsNewYearCountdown) && (!IsChristmasCountdown)); } }

        public static string PackingListName
        {
            get
            {
                return (IsChristmasCountdown || IsBirthdayCountdown) ? "Gifts" : "Packing";
            }
        }

        /// <summary>
        /// These look up named resources in the running application's resource dictionary, so
        /// Application.Current must exist and each key must be defined. Each icon switches to a
        /// gift icon for the Christmas and birthday variants.
        /// </summary>
        public static FontImageSource PackingListIcon
        {
            get
            {
                return (IsChristmasCountdown || IsBirthdayCountdown) ? (FontImageSource)Application.Current.Resources["Gift"] : (FontImageSource)Application.Current.Resources["PackingListIcon"];
            }
        }

        public static FontImageSource PackingListIconW
        {
            get
            {
                return (IsChristmasCountdown || IsBirthdayCountdown) ? (FontImageSource)Application.Current.Resources["GiftW"] : (FontImageSource)Application.Current.Resources["PackingListIconW"];
            }
        }

        public static FontImageSource PackingListEssentialsIcon
        {
            get
            {
                return (IsChristmasCountdown || IsBirthdayCountdown) ? (FontImageSource)Application.Current.Resources["GiftOpen"] : (FontImageSource)Application.Current.Resources["ClipboardIconW"];
            }
        }

        public static FontImageSource PackingListTravelIcon
        {
            get
            {
                return (IsChristmasCountdown || IsBirthdayCountdown) ? (FontImageSource)Application.Current.Resources["GiftW"] : (FontImageSource)Application.Current.Resources["PlaneIconW"];
            }
        }

        public static bool UsedAllTriviaQuestionsAlready
        {
            get
            {
                return AppSettingsService.GetBool("UsedAllTriviaQuestionsAlready", false);
            }
            set
            {
                AppSettingsService.SetBool("UsedAllTriviaQuestionsAlready", value);
            }
        }

        public static bool ShowSlideshowForCurrentApp { get { return IsNOTDisneyCountdown; } }

        public static bool HideTriviaNewBadge
        {
            get
            {
                return AppSettingsService.GetBool("HideTriviaNewBadge", false);
            }
            set
            {
                AppSettingsService.SetBool("HideTriviaNewBadge", value);
            }
        }

        public static bool ConsentServiceDebugMode
        {
            get
            {
                return AppSettingsService.GetBool("ConsentServiceDebugMode", false);
            }
            set
            {
                AppSettingsService.SetBool("ConsentServiceDebugMode", value);
            }
        }

        public static bool ResetConcentForConsentService
        {
            get
            {
                return AppSettingsService.GetBool("ResetConcentForConsentService", false);
            }
            set
            {
                AppSettingsService.SetBool("ResetConcentForConsentService", value);
            }
        }


        /// <summary>
        /// Fixed profile addresses that are the same for every variant. CurrentAppPlayStoreLink is
        /// the one link here that varies, coming from AppSettingsService.
        /// </summary>
        public static string YouTubeChannelLink { get { return @"https://www.youtube.com/c/ExampleChannel"; } }
        public static string InstagramLink { get { return @"https://www.instagram.com/exampleapp"; } }
        public static string FacebookLink { get { return @"https://www.facebook.com/ExamplePage"; } }
        public static string TwitterLink { get { return @"https://twitter.com/ExampleApp"; } }
        public static string CurrentAppPlayStoreLink { get { return AppSettingsService.GetCurrentAppStoreUrl(); } }

        public static int RewardedAdPackingListPdfCredits
        {
            get
            {
                return AppSettingsService.GetInt("RewardedAdPackingListPdfCredits");
            }
            set
            {
                AppSettingsService.SetInt("RewardedAdPackingListPdfCredits", value);
            }
        }
        /// <summary>
        /// The label shows RewardedAdPackingListCredits, not RewardedAdPackingListPdfCredits
        /// declared just above.
        /// </summary>
        public static string PackingListCreditsRemainingText { get { return $"Packing List Credits Remaining ({RewardedAdPackingListCredits})"; } }

        /// <summary>
        /// Defaults to true. On Android the setter also refreshes the widget's background picture
        /// and sets its days-hours-minutes alarm again through DependencyService; on iOS it only
        /// stores the flag.
        /// </summary>
        public static bool ShowNewMainPageUI
        {
            get
            {
                return AppSettingsService.GetBool("ShowNewMainPageUI", true);
            }
            set
            {
                AppSettingsService.SetBool("ShowNewMainPageUI", value);

                if (Device.RuntimePlatform == Device.Android)
                {
                    DependencyService.Get<IUpdateWidget>().UpdateBackgroundPicture();
                    DependencyService.Get<IAlarmService>().SetDaysHoursMinuteAlarmForWidget();
                }
            }
        }

        public static bool PackingListPdfUnlocked
        {
            get
            {
                return AppSettingsService.GetBool("PackingListPdfUnlocked", false);
            }
            set
            {
                AppSettingsService.SetBool("PackingListPdfUnlocked", value);
            }
        }

        public static bool ConvertedToFreeNotifications
        {
            get
            {
                return AppSettingsService.GetBool("ConvertedToFreeNotifications", false);
            }
            set
            {
                AppSettingsService.SetBool("ConvertedToFreeNotifications", value);
            }
        }

        /// <summary>
        /// Setting this flag, to either value, also asks the widget to refresh its background
        /// picture. This call has no try/catch around it, so any exception from it reaches the
        /// caller.
        /// </summary>
        public static bool SelectedSlideshowIntervalChanged
        {
            get
            {
                return AppSettingsService.GetBool("SelectedSlideshowIntervalChanged", false);
            }
            set
            {
                AppSettingsService.SetBool("SelectedSlideshowIntervalChanged", value);
                DependencyService.Get<IUpdateWidget>().UpdateBackgroundPicture();
            }
        }

        /// <summary>
        /// Falls back to "1 Day" when nothing is stored. SelectedSlideshowIntervalMinuteValue gets
        /// the minute count for the stored choice from AppSettingsService.
        /// </summary>
        public static string SelectedSlideshowInterval
        {
            get
            {
                string retval = AppSettingsService.GetString("SelectedSlideshowInterval");
                if (String.IsNullOrWhiteSpace(retval))
                {
                    retval = "1 Day";
                }
                return retval;
            }
            set
            {
                // Assigning the Changed flag first runs that flag's widget refresh before the new
                // interval text is saved on the next line.
                SelectedSlideshowIntervalChanged = true;
                AppSettingsService.SetString("SelectedSlideshowInterval", value);
            }
        }

        public static bool FillScreenOnFullScreenSlideshow
        {
            get
            {
                return AppSettingsService.GetBool("FillScreenOnFullScreenSlideshow", false);
            }
            set
            {
                AppSettingsService.SetBool("FillScreenOnFullScreenSlideshow", value);
            }
        }

        /// <summary>
        /// Defaults to true, unlike most flags in this class.
        /// </summary>
        public static bool MainPageControlPanelsIsVisible
        {
            get
            {
                return AppSettingsService.GetBool("MainPageControlPanelsIsVisible", true);
            }
            set
            {
                AppSettingsService.SetBool("MainPageControlPanelsIsVisible", value);
            }
        }

        /// <summary>
        /// AppSettingsService works this value out again on every read.
        /// </summary>
        public static int SelectedSlideshowIntervalMinuteValue { get { return AppSettingsService.GetMinuteValueForSelectedSlideshowInterval(); } }

        /// <summary>
        /// Hex digits with no leading '#'. The Christmas variant has its own default, and every
        /// other variant shares one. AppliedThemeCardHexNumber adds the '#'.
        /// </summary>
        public static string DefaultAppColor
        {
            get
            {
                if (CurrentAppNameEnum == AppNameEnum.ChristmasCountdown)
                {
                    return "2e7d32";
                }
                else
                {
                    return "2196f3";
                }
            }
        }

        /// <summary>
        /// Stored without '#' and returned with it: a stored "ff0000" reads back as "#ff0000", and
        /// a blank value falls back to "#" plus DefaultAppColor. Callers therefore assign bare hex
        /// digits; a value that already starts with '#' would come back with two.
        /// </summary>
        public static string AppliedThemeCardHexNumber
        {
            get
            {
                string appliedThemeColorString = AppSettingsService.GetString("AppliedThemeCardHexNumber");
                if (!String.IsNullOrWhiteSpace(appliedThemeColorString))
                {
                    return @"#" + appliedThemeColorString;
                }
                else
                {
                    return @"#" + DefaultAppColor;
                }
            }
            set
            {
                AppSettingsService.SetString("AppliedThemeCardHexNumber", value);
                // The colour is saved before the widget call, and any exception from the widget
                // update is discarded, so the new colour stays stored even if the update fails.
                try
                {
                    DependencyService.Get<IUpdateWidget>().UpdateWidgetColor();
                }
                catch(Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// The countdown target. New Year always targets December 31 of the current year, and
        /// Christmas targets December 25. Every other variant reads the stored date.
        /// </summary>
        public static DateTime DepartureDate
        {
            get
            {
                DateTime retval;

                switch(CurrentAppNameEnum)
                {
                    case AppNameEnum.NewYearCountdown:
                        retval = new DateTime(DateTime.Now.Year, 12, 31);
                        break;

                    case AppNameEnum.ChristmasCountdown:
                        DateTime christmasDate = new DateTime(DateTime.Now.Year, 12, 25);
                        // From midnight on December 26 the target moves to the next year's
                        // Christmas, so on Christmas Day itself the countdown has reached its
                        // target, as DepartureDateSetDate's December 26 start implies.
                        if(DateTime.Now >= christmasDate.AddDays(1))
                        {
                            christmasDate = new DateTime(DateTime.Now.Year + 1, 12, 25);
                        }
                        retval = christmasDate;
                        break;

                    default:
                        retval = AppSettingsService.GetDateTime("DepartureDate");
                        break;
                }
                return retval;
            }
            set
            {
                // Compares against the getter, so assigning the same date again does nothing: no
                // restamping, no analytics and no notification reset. For New Year and Christmas
                // the comparison is with the computed date, and the stored key only affects the
                // other variants.
                if(DepartureDate != value)
                {
                    AppSettingsService.SetDateTime("DepartureDate", value);
                    // Stamping the set date and recalculating the stored text come before
                    // analytics. GetEstimatedDaysLeftForAnalytics below therefore already sees the
                    // new target through DaysLeft.
                    DepartureDateSetDate = DateTimeNow;

                    AppSettingsService.CalcAndSetDaysLeftString();

                    var daysLeft = GetEstimatedDaysLeftForAnalytics();

                    try
                    {
                        // This event carries only a days-left bucket, not the exact date.
                        var properties = new Dictionary<string, string> { { @"Days Left", daysLeft } };
                        Microsoft.AppCenter.Analytics.Analytics.TrackEvent(@"Date Set Days Left", properties);

                        // A second event uses the target's month and year as the key and
                        // month-day-year as the value, both read back through the getter. For
                        // example, a target of 7 March of year Y gives key "3-Y" and value
                        // "3-7-Y".
                        var debugProperties = new Dictionary<string, string> { { DepartureDate.Month.ToString() + @"-" + DepartureDate.Year.ToString(), DepartureDate.Month.ToString() + @"-" + DepartureDate.Day.ToString() + @"-" + DepartureDate.Year.ToString() } };
                        Microsoft.AppCenter.Analytics.Analytics.TrackEvent(@"Date Set DepartureDate", debugProperties);
                    }
                    catch(Exception ex)
                    {
                        // If building or sending either event throws, a generic event is sent
                        // instead and the rest of the setter still runs.
                        Microsoft.AppCenter.Analytics.Analytics.TrackEvent(@"Something did not work");
                    }

                    try
                    {
                        // Refreshes the widget's day count, resets the scheduled notifications and
                        // calls NotificationAppService.GetPastNotifications for the new date. Any
                        // failure is discarded, and the new date stays saved.
                        DependencyService.Get<IUpdateWidget>().UpdateDaysLeft();
                        DependencyService.Get<INotificationHelper>().ResetNotificationsDependency();
                        NotificationAppService.GetPastNotifications();

                    }
                    catch(Exception ex)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Groups DaysLeft into buckets, so the event reports a range rather than the exact count.
        /// The ranges cover every integer: 0 to 10 gives "-10", 75 gives "51-100", 250 gives
        /// "201-300", and 401 or more gives "400+". Each comparison reads DaysLeft again, and so
        /// reads the clock again.
        /// </summary>
        public static string GetEstimatedDaysLeftForAnalytics()
        {
            string days = string.Empty;

            if (DaysLeft <= 10)
            {
                days = "-10";
            }
            else if (DaysLeft >= 11 && DaysLeft <= 50)
            {
                days = "11-50";
            }
            else if (DaysLeft >= 51 && DaysLeft <= 100)
            {
                days = "51-100";
            }
            else if (DaysLeft >= 101 && DaysLeft <= 150)
            {
                days = "101-150";
            }
            else if (DaysLeft >= 151 && DaysLeft <= 200)
            {
                days = "151-200";
            }
            else if (DaysLeft >= 201 && DaysLeft <= 300)
            {
                days = "201-300";
            }
            else if (DaysLeft >= 301 && DaysLeft <= 400)
            {
                days = "301-400";
            }
            else if (DaysLeft >= 401)
            {
                days = "400+";
            }

            return days;
        }

        /// <summary>
        /// Returns the stored image only while it is still in MasterPhotoList. Otherwise, or when
        /// nothing is stored, it falls back to the first photo, and returns null when the list is
        /// empty.
        /// </summary>
        public static string SelectedImage
        {
            get
            {
                var photosList = MasterPhotoList;
                string appliedImage = AppSettingsService.GetString("SelectedImage");
                if (!String.IsNullOrWhiteSpace(appliedImage))
                {
                    if (photosList.Contains(appliedImage))
                    {
                        return appliedImage;
                    }
                }

                return photosList.FirstOrDefault();
            }
            set
            {
                // Stores the name without checking it against the master list; the getter does
                // that check on read. Failures from the widget refresh that follows are swallowed.
                AppSettingsService.SetString("SelectedImage", value);
                try
                {
                    DependencyService.Get<IUpdateWidget>().UpdateBackgroundPicture();
                }
                catch (Exception ex)
                {
                }
            }
        }

        public static bool TriviaPageAlreadyVisited
        {
            get
            {
                return AppSettingsService.GetBool("TriviaPageAlreadyVisited", false);
            }
            set
            {
                AppSettingsService.SetBool("TriviaPageAlreadyVisited", value);
            }
        }

        /// <summary>
        /// Shows "New" until the trivia page is marked visited, then an empty string;
        /// MiniWidgetNewBadgeText follows the same rule.
        /// </summary>
        public static string TriviaNewBadgeText
        {
            get
            {
                return TriviaPageAlreadyVisited ? "" : "New";
            }
        }

        public static bool MiniWidgetPageAlreadyVisited
        {
            get
            {
                return AppSettingsService.GetBool("MiniWidgetPageAlreadyVisited", false);
            }
            set
            {
                AppSettingsService.SetBool("MiniWidgetPageAlreadyVisited", value);
            }
        }

        public static string MiniWidgetNewBadgeText
        {
            get
            {
                return MiniWidgetPageAlreadyVisited ? "" : "New";
            }
        }

        /// <summary>
        /// Picks the analytics secret for the current variant from a fixed table. Seven variants
        /// have their own case, and every other variant falls to the default branch.
        /// </summary>
        public static string AppCenterSecretAndroid
        {
            get
            {
                string secretKey = string.Empty;
                switch (CurrentAppNameEnum)
                {
                    case AppNameEnum.CountdownToTheMouse:
                        secretKey = @"<APP_CENTER_ANDROID_SECRET_1>";
                        break;
                    case AppNameEnum.CountdownToTheBeach:
                        secretKey = @"<APP_CENTER_ANDROID_SECRET_2>";
                        break;
                    case AppNameEnum.CountdownToTheMouseDisneyland:
                        secretKey = @"<APP_CENTER_ANDROID_SECRET_3>";
                        break;
                    case AppNameEnum.UniversalStudiosCountdown:
                        secretKey = @"<APP_CENTER_ANDROID_SECRET_4>";
                        break;
                    case AppNameEnum.CountdownToTheCruise:
                        secretKey = @"<APP_CENTER_ANDROID_SECRET_5>";
                        break;
                    case AppNameEnum.CountItDown:
                        secretKey = @"<APP_CENTER_ANDROID_SECRET_6>";
                        break;
                    case AppNameEnum.CountdownToTheWedding:
                        secretKey = @"<APP_CENTER_ANDROID_SECRET_7>";
                        break;
                    default:
                        secretKey = @"";
                        break;
                }
                return secretKey;
            }
        }

        /// <summary>
        /// On iOS only CountdownToTheMouse has a key of its own; the other listed cases return the
        /// same value as the default branch.
        /// </summary>
        public static string AppCenterSecretIos
        {
            get
            {
                string secretKey = string.Empty;
                switch (CurrentAppNameEnum)
                {
                    case AppNameEnum.CountdownToTheMouse:
                        secretKey = @"<APP_CENTER_IOS_SECRET_1>";
                        break;
                    case AppNameEnum.CountdownToTheBeach:
                        secretKey = @"";
                        break;
                    case AppNameEnum.CountdownToTheMouseDisneyland:
                        secretKey = @"";
                        break;
                    case AppNameEnum.UniversalStudiosCountdown:
                        secretKey = @"";
                        break;
                    default:
                        secretKey = @"";
                        break;
                }
                return secretKey;
            }
        }

        public static bool TestRewardedAdAtEndOfTrivia
        {
            get
            {
                return AppSettingsService.GetBool("TestRewardedAdAtEndOfTrivia", false);
            }
            set
            {
                AppSettingsService.SetBool("TestRewardedAdAtEndOfTrivia", value);
            }
        }

        public static bool PreviouslyOpenedTriviaInCountdown
        {
            get
            {
                return AppSettingsService.GetBool("PreviouslyOpenedTriviaInCountdown", false);
            }
            set
            {
                AppSettingsService.SetBool("PreviouslyOpenedTriviaInCountdown", value);
            }
        }

        /// <summary>
        /// A counter that resets each day. If the last write was on an earlier calendar day,
        /// reading first sets the counter to 0 through the setter, which also stamps today. For
        /// example, after 3 plays yesterday, a read today stores and returns 0. Incrementing means
        /// reading the count and then writing the result.
        /// </summary>
        public static int TimesPlayedHowMany
        {
            get
            {
                if (LastDatePlayedHowMany.Date < System.DateTime.Now.Date)
                {
                    TimesPlayedHowMany = 0;
                }
                return AppSettingsService.GetInt("TimesPlayedHowMany");
            }
            set
            {
                // Stamping the date on every write is what lets a read on a later day see the
                // count as stale. Only the date part is kept, so the check compares calendar days.
                LastDatePlayedHowMany = System.DateTime.Now.Date;
                AppSettingsService.SetInt("TimesPlayedHowMany", value);
            }
        }

        /// <summary>
        /// Private helper for TimesPlayedHowMany; that counter's daily reset relies on the setter
        /// writing this key with every count.
        /// </summary>
        static System.DateTime LastDatePlayedHowMany
        {
            get
            {
                return AppSettingsService.GetDateTime("LastDatePlayedHowMany");
            }
            set
            {
                AppSettingsService.SetDateTime("LastDatePlayedHowMany", value);
            }
        }

        /// <summary>
        /// Uses the same daily reset as TimesPlayedHowMany but keeps its own date key, so the two
        /// counters reset independently.
        /// </summary>
        public static int TimesPlayedSpeed
        {
            get
            {
                if (LastDatePlayedSpeed.Date < System.DateTime.Now.Date)
                {
                    TimesPlayedSpeed = 0;
                }
                return AppSettingsService.GetInt("TimesPlayedSpeed");
            }
            set
            {
                LastDatePlayedSpeed = System.DateTime.Now.Date;
                AppSettingsService.SetInt("TimesPlayedSpeed", value);
            }
        }

        static System.DateTime LastDatePlayedSpeed
        {
            get
            {
                return AppSettingsService.GetDateTime("LastDatePlayedSpeed");
            }
            set
            {
                AppSettingsService.SetDateTime("LastDatePlayedSpeed", value);
            }
        }
    }
}
