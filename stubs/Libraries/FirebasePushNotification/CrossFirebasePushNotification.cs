// Stand-in for Plugin.FirebasePushNotification's cross-platform half: topics kept in the phone's storage; there is no push server, so no message arrives.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;

namespace Plugin.FirebasePushNotification
{
    public static class CrossFirebasePushNotification
    {
        public static IFirebasePushNotification Current { get; } = new FirebasePushNotificationTopics();
    }

    public interface IFirebasePushNotification
    {
        string[] SubscribedTopics { get; }

        void Subscribe(string topic);

        void Unsubscribe(string topic);

        event FirebasePushNotificationDataEventHandler OnNotificationReceived;
    }

    public delegate void FirebasePushNotificationDataEventHandler(object source, FirebasePushNotificationDataEventArgs e);

    public class FirebasePushNotificationDataEventArgs : EventArgs
    {
        public FirebasePushNotificationDataEventArgs(IDictionary<string, object> data) => Data = data;

        public IDictionary<string, object> Data { get; }
    }

    // The subscribed topics live in the phone's storage, so a fresh install has none.
    class FirebasePushNotificationTopics : IFirebasePushNotification
    {
        const string topicsKey = "FirebasePushNotification.Topics";

        public string[] SubscribedTopics =>
            Preferences.Get(topicsKey, "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// This only stores the topic in Preferences, whereas the plugin also subscribes with
        /// Firebase Cloud Messaging.
        /// </summary>
        public void Subscribe(string topic)
        {
            Preferences.Set(topicsKey, string.Join("\n", SubscribedTopics.Append(topic).Distinct()));
            Console.Out.WriteLine("[phone] push subscribe " + topic);
        }

        public void Unsubscribe(string topic)
        {
            Preferences.Set(topicsKey, string.Join("\n", SubscribedTopics.Where(t => t != topic)));
            Console.Out.WriteLine("[phone] push unsubscribe " + topic);
        }

        /// <summary>
        /// This stub never raises the event, while the plugin raises it when a push message
        /// arrives.
        /// </summary>
        public event FirebasePushNotificationDataEventHandler OnNotificationReceived;
    }
}
