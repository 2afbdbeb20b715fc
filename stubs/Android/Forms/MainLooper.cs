// Stand-in for Android's main (UI) thread: one looper thread that runs posted work and timers in order.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
    public static class MainLooper
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static readonly HashSet<Timer> timers = new HashSet<Timer>();
        private static Thread thread;
        private static int busy;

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
            int generation = Generation;
            Timer timer = null;
            timer = new Timer(_ => Post(() =>
            {
                lock (timers)
                {
                    timers.Remove(timer);
                }
                timer.Dispose();
                if (generation == Generation && callback())
                {
                    StartTimer(interval, callback);
                }
            }));
            lock (timers)
            {
                timers.Add(timer);
            }
            timer.Change(interval < TimeSpan.Zero ? TimeSpan.Zero : interval, Timeout.InfiniteTimeSpan);
        }

        /// <summary>A fresh app: drops what the previous one queued or timed.</summary>
        public static void Reset()
        {
            Generation++;
            lock (timers)
            {
                foreach (Timer timer in timers)
                {
                    timer.Dispose();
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
