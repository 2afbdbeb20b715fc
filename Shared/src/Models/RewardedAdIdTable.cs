using Shared.Enums;

namespace Shared.Models
{
    /// <summary>
    /// One row of AdIdService's rewarded table: the ad unit of an app, placement and pay tier.
    /// </summary>
    public class RewardedAdIdTable
    {
        public AppNameEnum AppName { get; set; }
        public AdRewardedTypeEnum AdRewardedType { get; set; }
        public AdPayTypeEnum AdPayType { get; set; }
        public string AdId { get; set; }
    }
}
