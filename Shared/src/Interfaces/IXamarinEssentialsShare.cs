/*
 * Platform sharing of the app's store listing, and of a blog post or notification given as a
 * ShareTextRequest.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Shared.Interfaces
{
    public interface IXamarinEssentialsShare
    {
        Task ShareAppStoreListing();
        Task ShareBlogPost(ShareTextRequest shareRequest);
        Task ShareNotification(ShareTextRequest shareRequest);
    }
}
