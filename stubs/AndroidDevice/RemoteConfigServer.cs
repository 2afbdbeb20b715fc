// Stand-in for the remote config (Firebase) server: serves stubs/firebase on 127.0.0.1:8765, the address the app reads by default.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace AndroidDevice
{
    public static class RemoteConfigServer
    {
        public const string Prefix = "http://127.0.0.1:8765/";
        private static readonly object sync = new object();
        private static HttpListener listener;

        /// <summary>Once per process; when the port is taken (the data served already, e.g. by .ci/run), nothing is started.</summary>
        public static void Start()
        {
            lock (sync)
            {
                string folder = FindData();
                if (listener != null || folder == null)
                {
                    return;
                }
                listener = new HttpListener();
                listener.Prefixes.Add(Prefix);
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                Task.Run(() => Serve(folder));
            }
        }

        private static async Task Serve(string folder)
        {
            while (true)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                string path = Path.Combine(folder, Path.GetFileName(context.Request.Url.AbsolutePath));
                if (File.Exists(path))
                {
                    byte[] body = File.ReadAllBytes(path);
                    context.Response.ContentType = path.EndsWith(".json") ? "application/json" : "application/xml";
                    await context.Response.OutputStream.WriteAsync(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        /// <summary>The stubs/firebase folder of the checkout this phone was built in.</summary>
        private static string FindData()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string folder = Path.Combine(dir.FullName, "stubs", "firebase");
                if (Directory.Exists(folder))
                {
                    return folder;
                }
            }
            return null;
        }
    }
}
