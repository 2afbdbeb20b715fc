using Shared.Enums;

namespace Shared.Models
{
    /// <summary>
    /// One row of AdIdService's banner table: the ad unit of an app, placement and pay tier.
    /// </summary>
    public class BannerAdIdTable
    {
        public AppNameEnum AppName { get; set; }
        public AdBannerTypesEnum AdBannerType { get; set; }
        public AdPayTypeEnum AdPayType { get; set; }
        public string AdId { get; set; }
    }
}
