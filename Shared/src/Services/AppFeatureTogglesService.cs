using Newtonsoft.Json;
using Shared.FirebaseModels;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Shared.Services
{
    /// <summary>
    /// Reads the app's feature toggles (JSON) from the remote config, whose address is the
    /// "RemoteConfigUrl" setting.
    /// </summary>
    public class AppFeatureTogglesService
    {
        public const string RemoteConfigUrlKey = "RemoteConfigUrl";
        const string DefaultRemoteConfigUrl = "http://127.0.0.1:8765/appfeaturetoggles.json";
        static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        /// <summary>
        /// The toggles from the remote config, or the defaults when it cannot be read.
        /// </summary>
        public async Task<AppFeatureToggles> GetAppFeatureToggles()
        {
            try
            {
                string json = await httpClient.GetStringAsync(AppSettingsService.GetString(RemoteConfigUrlKey, DefaultRemoteConfigUrl));
                return JsonConvert.DeserializeObject<AppFeatureToggles>(json) ?? new AppFeatureToggles();
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return new AppFeatureToggles();
            }
        }
    }
}
