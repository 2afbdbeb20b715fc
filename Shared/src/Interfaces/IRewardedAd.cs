using Shared.Enums;
using System.Threading.Tasks;

namespace Shared.Interfaces
{
    public interface IRewardedAd
    {
        void InitializeRewardVideo(AdRewardedTypeEnum adType);
        bool IsLoaded { get; }
        /// <summary>
        /// Shows the loaded ad; true when the reward was earned.
        /// </summary>
        Task<bool> StartRewardedVideoAd();
    }
}
