// Stand-in for Android.App.Application: the installed app's process-wide context.
using System;
using Android.Runtime;

namespace Android.App
{
    public class Application : Android.Content.Context
    {
        public Application()
        {
            Context = this;
        }

        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            Context = this;
        }

        /// <summary>The app's context: the running Application once one exists.</summary>
        public static Android.Content.Context Context { get; set; } = new Android.Content.Context();

        public virtual void OnCreate()
        {
        }
    }
}
