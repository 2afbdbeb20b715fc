// Stand-in for Android.App.PendingIntent: an intent the phone sends later (an alarm going off, a notification tapped).
using System;
using Android.Content;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags
    {
        Immutable = 0x4000000,
        UpdateCurrent = 0x8000000,
        CancelCurrent = 0x10000000,
        NoCreate = 0x20000000,
        OneShot = 0x40000000
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        private readonly bool isBroadcast;

        private PendingIntent(Context context, int requestCode, Intent intent, bool isBroadcast)
        {
            Context = context;
            RequestCode = requestCode;
            Intent = intent;
            this.isBroadcast = isBroadcast;
        }

        public Context Context { get; }

        public int RequestCode { get; }

        public Intent Intent { get; }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent(context, requestCode, intent, true);

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent(context, requestCode, intent, false);

        /// <summary>Delivers the intent: a broadcast to its receiver, or an activity start.</summary>
        public void Send()
        {
            if (isBroadcast)
            {
                Context.SendBroadcast(Intent);
            }
            else
            {
                Context.StartActivity(Intent);
            }
        }

        /// <summary>Android's match: same kind, request code, action and component; extras do not count.</summary>
        public override bool Equals(object obj) => obj is PendingIntent other && other.isBroadcast == isBroadcast
            && other.RequestCode == RequestCode && other.Intent.Action == Intent.Action
            && other.Intent.Component?.ClassName == Intent.Component?.ClassName;

        public override int GetHashCode() => RequestCode;
    }
}
