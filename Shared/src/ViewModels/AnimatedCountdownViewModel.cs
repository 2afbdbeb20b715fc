using Shared.Models;
using Shared.ViewModels.Base;
using System;
using System.Threading.Tasks;

namespace Shared.ViewModels
{
    /// <summary>
    /// The time left to AppSettings.DepartureDateAndTime, updated on each tick of an
    /// AnimatedCountdownModel. Bindable: Days, Hours, Minutes, Seconds (whole units left; all 0
    /// once the countdown completes).
    /// </summary>
    public class AnimatedCountdownViewModel : BaseAnimatedCountdownViewModel
    {
        AnimatedCountdownModel countdown;
        int _days;
        int _hours;
        int _minutes;
        int _seconds;

        public int Days { get { return _days; } private set { _days = value; OnPropertyChanged(); } }
        public int Hours { get { return _hours; } private set { _hours = value; OnPropertyChanged(); } }
        public int Minutes { get { return _minutes; } private set { _minutes = value; OnPropertyChanged(); } }
        public int Seconds { get { return _seconds; } private set { _seconds = value; OnPropertyChanged(); } }

        /// <summary>
        /// Counts down to the departure date and time as stored now; loading again restarts it.
        /// </summary>
        public override async Task LoadAsync()
        {
            await UnloadAsync();
            countdown = new AnimatedCountdownModel { EndDate = AppSettings.DepartureDateAndTime };
            countdown.Ticked += OnTicked;
            countdown.Completed += OnCompleted;
            countdown.Start();
        }

        public override Task UnloadAsync()
        {
            if (countdown != null)
            {
                countdown.Ticked -= OnTicked;
                countdown.Completed -= OnCompleted;
                // The model's timer runs until its end date: an end date in the past stops it on
                // its next tick.
                countdown.EndDate = DateTime.MinValue;
                countdown = null;
            }
            return Task.CompletedTask;
        }

        void OnTicked()
        {
            TimeSpan remain = countdown.RemainTime;
            Days = remain.Days;
            Hours = remain.Hours;
            Minutes = remain.Minutes;
            Seconds = remain.Seconds;
        }

        void OnCompleted()
        {
            Days = 0;
            Hours = 0;
            Minutes = 0;
            Seconds = 0;
        }
    }
}
