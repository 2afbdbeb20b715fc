/*
 * Nothing is cached here: every getter reads AppSettings anew on each call. The seven settable
 * properties raise PropertyChanged under their own name through the CallerMemberName default of
 * OnPropertyChanged, so a binding re-reads the value it just wrote. Setters raise the event even
 * when the value is unchanged.
 */
using System;
using Xamarin.Forms;

namespace Shared.Models
{
    /// <summary>
    /// Bindable view of the AppSettings values the main page and its menu bind to. Two-way values
    /// write through to AppSettings and tell the other bindings.
    /// </summary>
    public class AppSettingsModel : BindableObject
    {
        /// <summary>
        /// Each setter stores first and notifies second, so a binding that re-reads on the event
        /// already gets the new value from AppSettings.
        /// </summary>
        public bool MainPageControlPanelsIsVisible
        {
            get { return AppSettings.MainPageControlPanelsIsVisible; }
            set { AppSettings.MainPageControlPanelsIsVisible = value; OnPropertyChanged(); }
        }

        public bool ShowNewMainPageUI
        {
            get { return AppSettings.ShowNewMainPageUI; }
            set { AppSettings.ShowNewMainPageUI = value; OnPropertyChanged(); }
        }

        public bool ShowNewUI1Ring
        {
            get { return AppSettings.ShowNewUI1Ring; }
            set { AppSettings.ShowNewUI1Ring = value; OnPropertyChanged(); }
        }

        public bool ShowNewUI4Ring
        {
            get { return AppSettings.ShowNewUI4Ring; }
            set { AppSettings.ShowNewUI4Ring = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// DepartureDate and DepartureTime are separate settings; changing one raises no change for
        /// the other or for any value AppSettings derives from both.
        /// </summary>
        public DateTime DepartureDate
        {
            get { return AppSettings.DepartureDate; }
            set { AppSettings.DepartureDate = value; OnPropertyChanged(); }
        }

        public TimeSpan DepartureTime
        {
            get { return AppSettings.DepartureTime; }
            set { AppSettings.DepartureTime = value; OnPropertyChanged(); }
        }

        public bool SendNotifications
        {
            get { return AppSettings.SendNotifications; }
            set { AppSettings.SendNotifications = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// These read-only properties raise no change notification, so a binding keeps the value it
        /// read until it is evaluated again, even if AppSettings changes meanwhile.
        /// </summary>
        public bool ShowDateAndTimePickersForCurrentApp { get { return AppSettings.ShowDateAndTimePickersForCurrentApp; } }
        public bool ShowPackingListForCurrentApp { get { return AppSettings.ShowPackingListForCurrentApp; } }
        public bool ShowTriviaForCurrentApp { get { return AppSettings.ShowTriviaForCurrentApp; } }
        public bool ShowDisneyNewsForCurrentApp { get { return AppSettings.ShowDisneyNewsForCurrentApp; } }
        public bool ShowPlanningResourcesForCurrentApp { get { return AppSettings.ShowPlanningResourcesForCurrentApp; } }
        public bool IsFreeApp { get { return AppSettings.IsFreeApp; } }
        public string PackingListName { get { return AppSettings.PackingListName; } }
        public FontImageSource PackingListIconW { get { return AppSettings.PackingListIconW; } }
        public string TriviaNewBadgeText { get { return AppSettings.TriviaNewBadgeText; } }
        public string MiniWidgetNewBadgeText { get { return AppSettings.MiniWidgetNewBadgeText; } }
    }
}
