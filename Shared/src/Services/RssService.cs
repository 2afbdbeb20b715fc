using Shared.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.ServiceModel.Syndication;
using System.Threading.Tasks;
using System.Xml;

namespace Shared.Services
{
    /// <summary>
    /// The blog's RSS feed, whose address is the "BlogRssFeedUrl" setting.
    /// </summary>
    public static class RssService
    {
        public const string BlogRssFeedUrlKey = "BlogRssFeedUrl";
        const string DefaultBlogRssFeedUrl = "http://127.0.0.1:8765/feed.xml";
        const string LastCheckedKey = "BlogPostsLastChecked";
        static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        /// <summary>
        /// The posts published since the last call (all of them with DebugDisregardBlogDate), or
        /// null when the feed cannot be read. Each successful read stamps the check time.
        /// </summary>
        public static async Task<IEnumerable<SyndicationItem>> GetNewPosts()
        {
            try
            {
                string xml = await httpClient.GetStringAsync(AppSettingsService.GetString(BlogRssFeedUrlKey, DefaultBlogRssFeedUrl));
                SyndicationFeed feed;
                using (var reader = XmlReader.Create(new StringReader(xml)))
                {
                    feed = SyndicationFeed.Load(reader);
                }
                DateTime lastChecked = AppSettingsService.GetDateTime(LastCheckedKey);
                AppSettingsService.SetDateTime(LastCheckedKey, DateTime.UtcNow);
                return feed.Items.Where(w => AppSettings.DebugDisregardBlogDate || w.PublishDate.UtcDateTime > lastChecked).ToList();
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return null;
            }
        }
    }
}
