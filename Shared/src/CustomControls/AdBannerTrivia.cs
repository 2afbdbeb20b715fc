/*
 * Holds the two bindable settings, placement and size, that a platform renderer reads to choose
 * and size an ad; an instance left unset asks for a Main placement at Banner size.
 */
using Shared.Enums;
using Xamarin.Forms;

namespace Shared.CustomControls
{
    /// <summary>
    /// A banner ad; the Android renderer loads the ad unit for AdBannerType in AdBannerSize.
    /// </summary>
    public class AdBannerTrivia : View
    {
        /// <summary>
        /// Defaults to Main, so a banner placed without AdBannerType uses the main page's
        /// placement.
        /// </summary>
        public static readonly BindableProperty AdBannerTypeProperty = BindableProperty.Create(nameof(AdBannerType), typeof(AdBannerTypesEnum), typeof(AdBannerTrivia), AdBannerTypesEnum.Main);
        /// <summary>
        /// Defaults to the Banner size.
        /// </summary>
        public static readonly BindableProperty AdBannerSizeProperty = BindableProperty.Create(nameof(AdBannerSize), typeof(AdBannerSizesEnum), typeof(AdBannerTrivia), AdBannerSizesEnum.Banner);

        public AdBannerTypesEnum AdBannerType
        {
            get { return (AdBannerTypesEnum)GetValue(AdBannerTypeProperty); }
            set { SetValue(AdBannerTypeProperty, value); }
        }

        public AdBannerSizesEnum AdBannerSize
        {
            get { return (AdBannerSizesEnum)GetValue(AdBannerSizeProperty); }
            set { SetValue(AdBannerSizeProperty, value); }
        }
    }
}
