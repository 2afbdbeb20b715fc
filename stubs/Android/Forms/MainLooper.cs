// Stand-in for Android's main (UI) thread: one looper thread that runs posted work and timers in order.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
    public static class MainLooper
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static readonly HashSet<PendingTimer> timers = new HashSet<PendingTimer>();
        private static Thread thread;
        private static int busy;
        private static TimeSpan skipped;

        /// <summary>The phone's clock for its timers: real time plus what Advance let pass.</summary>
        private static DateTime Now => DateTime.UtcNow + skipped;

        /// <summary>Bumped for each fresh app: work and timers left by an earlier app are dropped.</summary>
        public static int Generation { get; private set; }

        public static bool IsMainThread => Thread.CurrentThread == thread;

        /// <summary>True while nothing is queued or running on the main thread.</summary>
        public static bool IsIdle => queue.Count == 0 && Volatile.Read(ref busy) == 0;

        /// <summary>Errors thrown by work on the main thread (an app crash on a phone), oldest first.</summary>
        public static List<Exception> Errors { get; } = new List<Exception>();

        /// <summary>Runs after each piece of work, as Android lays out and draws after each message.</summary>
        public static event Action AfterEach;

        public static void Start()
        {
            lock (queue)
            {
                if (thread != null)
                {
                    return;
                }
                thread = new Thread(Loop) { IsBackground = true, Name = "main" };
                thread.Start();
            }
        }

        public static void Post(Action action)
        {
            int generation = Generation;
            queue.Add(() =>
            {
                if (generation == Generation)
                {
                    action();
                }
            });
        }

        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            interval = interval < TimeSpan.Zero ? TimeSpan.Zero : interval;
            var pending = new PendingTimer { Due = Now + interval, Interval = interval, Callback = callback, Generation = Generation };
            pending.Timer = new Timer(_ => Post(pending.Fire));
            lock (timers)
            {
                timers.Add(pending);
                pending.Timer.Change(interval, Timeout.InfiniteTimeSpan);
            }
        }

        /// <summary>Lets time pass for the timers (the wall clock stays): each timer due within the span fires on the
        /// main loop in due order, repeating ones re-arm from their due time; the rest are due that much sooner. Called off the main thread.</summary>
        public static void Advance(TimeSpan span)
        {
            DateTime end = Now + span;
            while (true)
            {
                PendingTimer next;
                lock (timers)
                {
                    next = timers.Where(t => t.Due <= end).OrderBy(t => t.Due).FirstOrDefault();
                }
                if (next == null)
                {
                    break;
                }
                skipped += next.Due > Now ? next.Due - Now : TimeSpan.Zero;
                using (var done = new ManualResetEventSlim())
                {
                    queue.Add(() =>
                    {
                        try
                        {
                            next.Fire();
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                }
            }
            skipped += end > Now ? end - Now : TimeSpan.Zero;
            lock (timers)
            {
                foreach (PendingTimer pending in timers)
                {
                    pending.Timer.Change(pending.Due > Now ? pending.Due - Now : TimeSpan.Zero, Timeout.InfiniteTimeSpan);
                }
            }
        }

        /// <summary>A fresh app: drops what the previous one queued or timed.</summary>
        public static void Reset()
        {
            Generation++;
            lock (timers)
            {
                foreach (PendingTimer pending in timers)
                {
                    pending.Timer.Dispose();
                }
                timers.Clear();
            }
            lock (Errors)
            {
                Errors.Clear();
            }
        }

        private static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext());
            foreach (Action action in queue.GetConsumingEnumerable())
            {
                Interlocked.Exchange(ref busy, 1);
                try
                {
                    action();
                    AfterEach?.Invoke();
                }
                catch (Exception e)
                {
                    lock (Errors)
                    {
                        Errors.Add(e);
                    }
                    Console.Error.WriteLine("[phone] app error: " + e);
                }
                finally
                {
                    Interlocked.Exchange(ref busy, 0);
                }
            }
        }

        /// <summary>A timer and when it is due on the phone's clock; it fires once, whether its time comes or is advanced to.</summary>
        private class PendingTimer
        {
            public DateTime Due;
            public TimeSpan Interval;
            public Func<bool> Callback;
            public int Generation;
            public Timer Timer;

            public void Fire()
            {
                lock (timers)
                {
                    if (!timers.Remove(this))
                    {
                        return;
                    }
                }
                Timer.Dispose();
                if (Generation == MainLooper.Generation && Callback())
                {
                    StartTimer(Interval, Callback);
                }
            }
        }

        private class LooperSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainLooper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    MainLooper.Post(() =>
                    {
                        try
                        {
                            d(state);
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
