using Shared.Enums;
using Shared.ExtentionMethods;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// The feature-voting page the menu opens.
    /// </summary>
    public class VoteForNextFeaturePage : ContentPage
    {
        public VoteForNextFeaturePage()
        {
            Title = HambergerMenuEnum.VoteForNextFeature.Label();
        }
    }
}
