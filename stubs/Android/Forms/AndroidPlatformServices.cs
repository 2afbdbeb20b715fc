// Stand-in for Xamarin.Forms' Android platform services: the main thread, timers, assemblies and sizes, headless.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal class AndroidPlatformServices : IPlatformServices
    {
        private readonly Assembly[] assemblies;

        public AndroidPlatformServices(Assembly app)
        {
            assemblies = LoadWithReferences(app);
        }

        public bool IsInvokeRequired => !MainLooper.IsMainThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light here. On Android this follows the phone's dark-mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => MainLooper.Post(action);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => MainLooper.StartTimer(interval, callback);

        public Ticker CreateTicker() => new NoAnimationTicker();

        public Assembly[] GetAssemblies() => assemblies;

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro:
                    return 10;
                case NamedSize.Small:
                    return 14;
                case NamedSize.Medium:
                    return 17;
                case NamedSize.Large:
                    return 22;
                case NamedSize.Title:
                    return 24;
                case NamedSize.Caption:
                    return 12;
                // Body and Subtitle fall to 14 here. Xamarin.Forms on Android gives them 16.
                default:
                    return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }
        }

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
            {
                HttpResponseMessage response = await client.GetAsync(uri, cancellationToken);
                return response.IsSuccessStatusCode ? new MemoryStream(await response.Content.ReadAsByteArrayAsync()) : null;
            }
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("no isolated storage on this phone");

        /// <summary>
        /// Only printed here. On Android the URI is opened in an activity through a view intent.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine("[phone] open " + uri);

        public void QuitApplication() => Console.WriteLine("[phone] app closed");

        /// <summary>
        /// Always 0 by 0 here, where Android measures the element's native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));

        /// <summary>As on Android, the assemblies loaded in the app's process (the phone loads the installed package's),
        /// with the head and the assemblies it references loaded first, so their attributes are found.</summary>
        private static Assembly[] LoadWithReferences(Assembly app)
        {
            var pending = new Stack<Assembly>(new[] { app });
            var seen = new HashSet<string>();
            while (pending.Count > 0)
            {
                foreach (AssemblyName reference in pending.Pop().GetReferencedAssemblies().Where(r => seen.Add(r.Name)))
                {
                    try
                    {
                        pending.Push(Assembly.Load(reference));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        private class NoAnimationTicker : Ticker
        {
            // Animations are off on this phone (as with the developer option), so they finish at once.
            public override bool SystemEnabled => false;

            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }
    }

    internal class PhoneDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// A fixed screen rather than the device's display: 1080 by 2340 pixels at 2.75 gives about
        /// 392.7 by 850.9 scaled units.
        /// </summary>
        public override Size PixelScreenSize => new Size(1080, 2340);

        public override Size ScaledScreenSize => new Size(1080 / ScalingFactor, 2340 / ScalingFactor);

        public override double ScalingFactor => 2.75;
    }

    internal class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            resources[Device.Styles.TitleStyleKey] = LabelStyle(24);
            resources[Device.Styles.SubtitleStyleKey] = LabelStyle(16);
            resources[Device.Styles.BodyStyleKey] = LabelStyle(14);
            resources[Device.Styles.CaptionStyleKey] = LabelStyle(12);
            resources[Device.Styles.ListItemTextStyleKey] = LabelStyle(16);
            resources[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14);
            return resources;
        }

        private static Style LabelStyle(double fontSize)
        {
            var style = new Style(typeof(Label));
            style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = fontSize });
            return style;
        }
    }
}
