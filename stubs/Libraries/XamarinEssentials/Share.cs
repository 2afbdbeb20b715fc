// Stand-in for Xamarin.Essentials.Share: the phone's share sheet opens (prints one line) and keeps the last request.
using System;
using System.Drawing;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Share
    {
        public static ShareRequestBase LastRequest { get; private set; }

        public static Task RequestAsync(ShareTextRequest request)
        {
            // Accepts a request with neither Text nor Uri, which Xamarin.Essentials rejects with
            // an exception.
            LastRequest = request;
            Console.Out.WriteLine($"[phone] share title={request.Title} subject={request.Subject} text={request.Text} uri={request.Uri}");
            return Task.CompletedTask;
        }

        public static Task RequestAsync(ShareFileRequest request)
        {
            LastRequest = request;
            Console.Out.WriteLine($"[phone] share title={request.Title} file={request.File.FullPath}");
            return Task.CompletedTask;
        }
    }

    public abstract class ShareRequestBase
    {
        public string Title { get; set; }

        public Rectangle PresentationSourceBounds { get; set; } = Rectangle.Empty;
    }

    public class ShareTextRequest : ShareRequestBase
    {
        public string Subject { get; set; }

        public string Text { get; set; }

        public string Uri { get; set; }
    }

    public class ShareFileRequest : ShareRequestBase
    {
        public ShareFile File { get; set; }
    }

    public class ShareFile
    {
        public ShareFile(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }
}
