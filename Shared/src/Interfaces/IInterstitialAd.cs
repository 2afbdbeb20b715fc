/*
 * Platform interstitial ads, set up per placement by InitializeInterstitialAd; IsLoaded reports
 * readiness before either Start method shows one.
 */
using Shared.Enums;
using System.Threading.Tasks;

namespace Shared.Interfaces
{
    public interface IInterstitialAd
    {
        void InitializeInterstitialAd(AdRewardedTypeEnum adType);
        bool IsLoaded { get; }
        Task<bool> StartInterstitialAd();
        Task<bool> StartInterstitialVideoAd();
    }
}
