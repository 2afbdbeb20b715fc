/*
 * Each menu action opens the phone's mail app on a new mail to the developer's address, and the
 * actions differ only in the topic at the end of the subject; the mail is left for the user to
 * write and send.
 */
using Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Shared.Services
{
    /// <summary>
    /// Opens a mail to the developer in the phone's mail app, one subject per menu action.
    /// </summary>
    public static class EmailService
    {
        public const string DeveloperEmailAddress = "support@app-site.example";

        public static Task SendContactMeEmail() { return ComposeEmail("Contact Me"); }
        public static Task SendAskAQuestionEmail() { return ComposeEmail("Question"); }
        public static Task SendAppHelpEmail() { return ComposeEmail("App Help"); }
        public static Task SendRequestAFeatureEmail() { return ComposeEmail("Feature Request"); }
        public static Task SendReportABugEmail() { return ComposeEmail("Bug Report"); }
        public static Task SendContactDeveloperEmail() { return ComposeEmail("Feedback"); }

        /// <summary>
        /// The subject is the app name text, the running version and the topic: with a name text of
        /// "Countdown" and version 2.1, SendReportABugEmail gives "Countdown 2.1 - Bug Report". The
        /// body starts empty, and the returned task is the compose call's own, so its errors reach
        /// the caller.
        /// </summary>
        static Task ComposeEmail(string topic)
        {
            return Email.ComposeAsync(new EmailMessage
            {
                Subject = $"{AppSettings.CurrentAppNameText} {VersionTracking.CurrentVersion} - {topic}",
                Body = "",
                To = new List<string> { DeveloperEmailAddress }
            });
        }
    }
}
