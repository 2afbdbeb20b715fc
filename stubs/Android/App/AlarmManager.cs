// Stand-in for Android.App.AlarmManager: the phone's alarms, kept in a list; a due alarm delivers its PendingIntent.
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Android.App
{
    public enum AlarmType
    {
        RtcWakeup = 0,
        Rtc = 1,
        ElapsedRealtimeWakeup = 2,
        ElapsedRealtime = 3
    }

    public sealed class AlarmManager : Java.Lang.Object
    {
        public const long IntervalFifteenMinutes = 15 * 60 * 1000;
        public const long IntervalDay = 24 * 60 * 60 * 1000;

        private static Timer clock;

        /// <summary>
        /// Instance and Fire have no counterpart in Android, where the alarm manager is obtained
        /// through GetSystemService and the system fires alarms itself.
        /// </summary>
        public static AlarmManager Instance { get; } = new AlarmManager();

        public List<Alarm> Alarms { get; } = new List<Alarm>();

        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) => Add(new Alarm(type, triggerAtMillis, 0, operation));

        public void SetRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) =>
            Add(new Alarm(type, triggerAtMillis, intervalMillis, operation));

        /// <summary>Removes every alarm whose PendingIntent matches.</summary>
        public void Cancel(PendingIntent operation)
        {
            lock (Alarms)
            {
                Alarms.RemoveAll(a => a.Operation.Equals(operation));
            }
        }

        /// <summary>Goes off now: delivers the PendingIntent; a one-shot alarm is then gone, a repeating one moves on.</summary>
        public void Fire(Alarm alarm)
        {
            lock (Alarms)
            {
                if (alarm.IntervalMillis > 0)
                {
                    alarm.TriggerAtMillis += alarm.IntervalMillis;
                }
                else
                {
                    Alarms.Remove(alarm);
                }
            }

            alarm.Operation.Send();
        }

        private void Add(Alarm alarm)
        {
            lock (Alarms)
            {
                Alarms.RemoveAll(a => a.Operation.Equals(alarm.Operation));
                Alarms.Add(alarm);
            }

            if (clock == null)
            {
                // In this stub, due alarms are found by polling once a second, so they go off up
                // to about a second late and only while this process runs. Android's alarm service
                // keeps alarms when the app's process is gone.
                clock = new Timer(_ => FireDue(), null, 1000, 1000);
            }
        }

        // Checked each second; alarms go off on the app's main thread, as Android delivers broadcasts.
        private void FireDue()
        {
            Alarm[] due;
            lock (Alarms)
            {
                due = Alarms.Where(a => a.IsDue).ToArray();
            }

            foreach (Alarm alarm in due)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => Fire(alarm));
            }
        }
    }

    public sealed class Alarm
    {
        public Alarm(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            Type = type;
            TriggerAtMillis = triggerAtMillis;
            IntervalMillis = intervalMillis;
            Operation = operation;
        }

        public AlarmType Type { get; }

        public long TriggerAtMillis { get; set; }

        public long IntervalMillis { get; }

        public PendingIntent Operation { get; }

        public bool IsDue => TriggerAtMillis <= (Type == AlarmType.Rtc || Type == AlarmType.RtcWakeup
            ? Java.Lang.JavaSystem.CurrentTimeMillis() : Android.OS.SystemClock.ElapsedRealtime());
    }
}
