/*
 * Wraps an INavigation so page pushes run on the main thread; the main page builds one per push
 * and awaits the returned task.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Shared.FrameworkOverrides
{
    /// <summary>
    /// Pushes pages on the main thread, whichever thread asks.
    /// </summary>
    public class NavigationDispatcher
    {
        readonly INavigation navigation;

        public NavigationDispatcher(INavigation navigation)
        {
            this.navigation = navigation;
        }

        public Task PushAsync(Page page, bool animated = true)
        {
            // The task completes once the push itself finishes on the main thread.
            return MainThread.InvokeOnMainThreadAsync(() => navigation.PushAsync(page, animated));
        }
    }
}
