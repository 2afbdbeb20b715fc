// Stand-in for Xamarin.Essentials.Launcher: the phone opens the uri (prints one line) and keeps the last one.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Uri LastRequest { get; private set; }

        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(Uri uri)
        {
            if (uri == null)
                throw new ArgumentNullException(nameof(uri));
            LastRequest = uri;
            Console.Out.WriteLine("[phone] open " + uri.AbsoluteUri);
            return Task.CompletedTask;
        }
    }
}
