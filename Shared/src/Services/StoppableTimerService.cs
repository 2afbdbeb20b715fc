using System;
using System.Threading;
using Xamarin.Forms;

namespace Shared.Services
{
    /// <summary>
    /// Calls the callback on the main thread every interval from Start until Stop.
    /// </summary>
    public class StoppableTimerService
    {
        readonly TimeSpan interval;
        readonly Action callback;
        CancellationTokenSource cancellation;

        public StoppableTimerService(TimeSpan interval, Action callback)
        {
            this.interval = interval;
            this.callback = callback;
        }

        public void Start()
        {
            // Each start has its own token, so a timer stopped earlier never fires again.
            Stop();
            var token = new CancellationTokenSource();
            cancellation = token;
            Device.StartTimer(interval, () =>
            {
                if (token.IsCancellationRequested)
                {
                    return false;
                }
                callback();
                return true;
            });
        }

        public void Stop()
        {
            cancellation?.Cancel();
        }
    }
}
