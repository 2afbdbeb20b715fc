/*
 * Loads and shows rewarded video ads whose unit ids come from AdIdService for the stored ad type
 * and pay tier. InitializeRewardVideo registers this object as the listener of the platform's
 * rewarded video object and starts at High. Failed loads step down to Medium and then to All;
 * after the last one a pending show is answered with false and the error is tracked.
 * StartRewardedVideoAd returns a task that the close callback completes with whether the reward
 * was earned, and the close callback then starts the next load.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Android.App;
using Android.Gms.Ads;
using Android.Gms.Ads.Reward;
using Android.Provider;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Shared.Enums;
using Shared.Interfaces;
using Shared.Models;
using Shared.Services;
using static System.StringComparison;

namespace SharedAndroid.Renderers
{
    public class RewardedAdRenderer : Java.Lang.Object, IRewardedVideoAdListener, IRewardedAd
    {
        /// <summary>
        /// Assigned in InitializeRewardVideo, which must run before any other member is used.
        /// </summary>
        private IRewardedVideoAd rewardedVideoAd;

        private TaskCompletionSource<bool> tcs;
        /// <summary>
        /// Passed to AdIdService with each tier, so the type selects which unit ids are tried.
        /// </summary>
        private AdRewardedTypeEnum currentAdType = AdRewardedTypeEnum.Other;

        /// <summary>
        /// Set by OnRewarded and read when the ad closes.
        /// </summary>
        private bool earnedReward;
        private bool triedMediumAds;
        private bool triedAllAds;

        public void InitializeRewardVideo(AdRewardedTypeEnum adType)
        {
            currentAdType = adType;

            this.rewardedVideoAd = MobileAds.GetRewardedVideoAdInstance(Android.App.Application.Context);
            this.rewardedVideoAd.RewardedVideoAdListener = this;

            LoadRewardAd();
        }

        private void LoadRewardAd()
        {
            // Flags are reset only when a new load is needed. An ad that is already loaded makes
            // this method do nothing.
            if (!this.rewardedVideoAd.IsLoaded)
            {
                triedMediumAds = false;
                triedAllAds = false;

                if (Debugger.IsAttached || AppSettings.AdTestMode || IsGooglePreLaunchTestEnvironment()) //THIS IS FOR TESTING ONLY!!
                {
                    // A failed test ad ends the fallback: no live unit is asked for while testing.
                    triedMediumAds = true;
                    triedAllAds = true;
                    this.rewardedVideoAd.LoadAd("ca-app-pub-3940256099942544/5224354917", new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build()); //THIS IS FOR TESTING ONLY!!
                }
                else
                {
                    LoadHighRewardedAd();
                }
            }
        }

        /// <summary>
        /// Leaves the flags unset, so a failure of this request leads on to Medium.
        /// </summary>
        private void LoadHighRewardedAd()
        {
            if (!this.rewardedVideoAd.IsLoaded)
            {
                this.rewardedVideoAd.LoadAd(AdIdService.GetRewardedAdId(currentAdType, AdPayTypeEnum.High), new AdRequest.Builder().Build());
            }
        }

        /// <summary>
        /// Marked first, so the failure callback for this request moves on to All.
        /// </summary>
        private void LoadMediumRewardedAd()
        {
            triedMediumAds = true;

            if (!this.rewardedVideoAd.IsLoaded)
            {
                this.rewardedVideoAd.LoadAd(AdIdService.GetRewardedAdId(currentAdType, AdPayTypeEnum.Medium), new AdRequest.Builder().Build());
            }
        }

        /// <summary>
        /// After this, both flags are set and the next failure ends the fallback.
        /// </summary>
        private void LoadAllRewardedAd()
        {
            triedAllAds = true;

            if (!this.rewardedVideoAd.IsLoaded)
            {
                this.rewardedVideoAd.LoadAd(AdIdService.GetRewardedAdId(currentAdType, AdPayTypeEnum.All), new AdRequest.Builder().Build());
            }
        }


        //This is needed for testing in a pre-launch environment
        public bool IsGooglePreLaunchTestEnvironment()
        {
            string isTest = Settings.Secure.GetString(Application.Context.ContentResolver, "firebase.test.lab");
            return "true".Equals(isTest, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsLoaded { get => this.rewardedVideoAd.IsLoaded; }

        /// <summary>
        /// Resets the reward flag for this show; the returned task completes when
        /// OnRewardedVideoAdClosed runs or when the final tier fails.
        /// </summary>
        public Task<bool> StartRewardedVideoAd()
        {
            this.earnedReward = false;
            // tcs is created only when an ad is ready; otherwise nothing is shown and the answer is
            // false at once.
            if (this.rewardedVideoAd.IsLoaded)
            {
                this.tcs = new TaskCompletionSource<bool>();
                this.rewardedVideoAd.Show();
            }
            else
            {
                return Task.FromResult(false);
            }

            //Wait for the ad to be completed
            return tcs.Task;
        }

        public void OnRewarded(IRewardItem reward)
        {
            earnedReward = true;
        }

        /// <summary>
        /// Answers the caller with true only if OnRewarded fired during this show, then requests
        /// the next ad.
        /// </summary>
        public void OnRewardedVideoAdClosed()
        {
            if (this.earnedReward)
            {
                //Set the result back on the caller
                this.tcs.SetResult(true);
            }
            else
            {
                this.tcs.SetResult(false);
            }

            this.LoadRewardAd();
        }

        /// <summary>
        /// Trace: High fails, so Medium is requested; Medium fails, so All is requested; All fails,
        /// so a still-pending task becomes false and the error code is tracked as "Error". The
        /// IsCompleted check avoids a second SetResult, which would throw. Exceptions in this
        /// method are reported to Crashes.
        /// </summary>
        public void OnRewardedVideoAdFailedToLoad(int errorCode)
        {
            try
            {
                if (!triedMediumAds)
                {
                    LoadMediumRewardedAd();
                }
                else if (!triedAllAds)
                {
                    LoadAllRewardedAd();
                }
                else
                {
                    if (tcs != null && !tcs.Task.IsCompleted)
                    {
                        tcs.SetResult(false);
                    }

                    Dictionary<string, string> adProperties = new Dictionary<string, string>
                {
                    { "Error", errorCode.ToString() }
                };

                    Analytics.TrackEvent("Ad Failed To Load", adProperties);
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        public void OnRewardedVideoAdLeftApplication()
        {
        }

        /// <summary>
        /// A successful load leaves the flags as they are; they are cleared when an ad opens, or by
        /// LoadRewardAd at the start of the next cycle.
        /// </summary>
        public void OnRewardedVideoAdLoaded()
        {
        }

        public void OnRewardedVideoAdOpened()
        {
            // Clears the tier flags once an ad is shown.
            triedMediumAds = false;
            triedAllAds = false;
        }

        public void OnRewardedVideoCompleted()
        {
        }

        public void OnRewardedVideoStarted()
        {
        }
    }
}
