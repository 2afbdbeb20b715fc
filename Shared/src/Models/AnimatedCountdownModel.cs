/*
 * Counts down to EndDate on a repeating Xamarin.Forms timer, publishing the time left through a
 * bindable property and raising Ticked on each interval until Completed ends it.
 */
using System;
using Xamarin.Forms;

namespace Shared.Models
{
    public class AnimatedCountdownModel : BindableObject
    {
        TimeSpan _remainTime;

        public DateTime EndDate { get; set; }

        public TimeSpan RemainTime
        {
            get
            {
                return _remainTime;
            }
            private set
            {
                _remainTime = value;
                OnPropertyChanged(nameof(RemainTime));
            }
        }

        public event Action Completed;
        public event Action Ticked;

        public void Start(int miliSeconds = 100)
        {
            // Returning true keeps the timer running. At 0.8 seconds left the check fails, so
            // Completed fires once and returning false stops the timer.
            Device.StartTimer(TimeSpan.FromMilliseconds(miliSeconds), () =>
            {
                RemainTime = EndDate - DateTime.Now;

                if (RemainTime.TotalSeconds > 1)
                {
                    Ticked?.Invoke();
                    return true;
                }

                Completed?.Invoke();

                return false;
            });
        }
    }
}
