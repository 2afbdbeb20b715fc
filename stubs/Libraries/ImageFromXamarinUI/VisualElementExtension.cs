// Stand-in for ImageFromXamarinUI: there is no renderer here to draw the view, so the capture is an empty image stream.
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ImageFromXamarinUI
{
    public static class VisualElementExtension
    {
        public static Task<Stream> CaptureImageAsync(this VisualElement view) => Task.FromResult<Stream>(new MemoryStream());
    }
}
