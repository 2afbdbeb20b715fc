using Shared.Models;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Images
{
    /// <summary>
    /// The background photos bundled with the running app: "&lt;app&gt;1.jpg" to "&lt;app&gt;8.jpg",
    /// where &lt;app&gt; is the app's name in lower case; the first three are free.
    /// </summary>
    public static class MasterPhotos
    {
        const int PhotoCount = 8;
        const int FreePhotoCount = 3;

        public static List<string> GetAllPhotos()
        {
            string prefix = AppSettings.CurrentAppNameEnum.ToString().ToLowerInvariant();
            return Enumerable.Range(1, PhotoCount).Select(i => prefix + i + ".jpg").ToList();
        }

        public static List<string> GetCurrentAppFreePhotos()
        {
            return GetAllPhotos().Take(FreePhotoCount).ToList();
        }
    }
}
