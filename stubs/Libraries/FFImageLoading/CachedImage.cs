// Stand-in for FFImageLoading.Forms.CachedImage: a plain Xamarin.Forms Image (no image cache here).
namespace FFImageLoading.Forms
{
    public class CachedImage : Xamarin.Forms.Image
    {
    }
}
