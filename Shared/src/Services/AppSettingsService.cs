using Shared.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Essentials;

namespace Shared.Services
{
    /// <summary>
    /// Typed reads and writes of the app's settings in the phone's preferences, plus the few
    /// calculations AppSettings hands on. DateTime and TimeSpan values are stored as ticks.
    /// </summary>
    public static class AppSettingsService
    {
        public static bool GetBool(string key, bool defaultValue) { return Preferences.Get(key, defaultValue); }
        public static void SetBool(string key, bool value) { Preferences.Set(key, value); }

        public static int GetInt(string key, int defaultValue = 0) { return Preferences.Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Preferences.Set(key, value); }

        public static string GetString(string key, string defaultValue = "") { return Preferences.Get(key, defaultValue); }
        public static void SetString(string key, string value) { Preferences.Set(key, value); }

        public static double GetDouble(string key, double defaultValue = 0) { return Preferences.Get(key, defaultValue); }
        public static void SetDouble(string key, double value) { Preferences.Set(key, value); }

        public static DateTime GetDateTime(string key) { return new DateTime(Preferences.Get(key, DateTime.MinValue.Ticks)); }
        public static void SetDateTime(string key, DateTime value) { Preferences.Set(key, value.Ticks); }

        public static TimeSpan GetTimeSpan(string key) { return new TimeSpan(Preferences.Get(key, TimeSpan.Zero.Ticks)); }
        public static void SetTimeSpan(string key, TimeSpan value) { Preferences.Set(key, value.Ticks); }

        /// <summary>
        /// Stores the days left to the departure date as text in DaysLeftString.
        /// </summary>
        public static void CalcAndSetDaysLeftString()
        {
            AppSettings.DaysLeftString = AppSettings.DaysLeft.ToString();
        }

        /// <summary>
        /// The store page of the running app's package.
        /// </summary>
        public static string GetCurrentAppStoreUrl()
        {
            return "https://play.google.com/store/apps/details?id=" + AppInfo.PackageName;
        }

        /// <summary>
        /// The slideshow interval text, e.g. "1 Day", "2 Hours", "30 Minutes", in minutes. Text
        /// that does not read as a number and a unit gives one day.
        /// </summary>
        public static int GetMinuteValueForSelectedSlideshowInterval()
        {
            string[] parts = AppSettings.SelectedSlideshowInterval.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 2 && int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int amount))
            {
                string unit = parts[1].ToLowerInvariant();
                if (unit.StartsWith("minute"))
                {
                    return amount;
                }
                if (unit.StartsWith("hour"))
                {
                    return amount * 60;
                }
                if (unit.StartsWith("day"))
                {
                    return amount * 60 * 24;
                }
            }
            return 60 * 24;
        }

        /// <summary>
        /// The photo after SelectedImage among the selected photos (or, when none are selected,
        /// the master list), wrapping round to the first; it becomes the SelectedImage.
        /// </summary>
        public static string GetNextPhotoForSlideshow()
        {
            List<string> photos = AppSettings.SelectedImages;
            if (photos.Count == 0)
            {
                photos = AppSettings.MasterPhotoList;
            }
            if (photos.Count == 0)
            {
                return AppSettings.SelectedImage;
            }
            int index = photos.IndexOf(AppSettings.SelectedImage);
            string next = photos[(index + 1) % photos.Count];
            AppSettings.SelectedImage = next;
            return next;
        }
    }
}
