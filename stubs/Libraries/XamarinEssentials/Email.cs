// Stand-in for Xamarin.Essentials.Email: the phone's mail app opens (prints one line) and keeps the last message.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Email
    {
        public static EmailMessage LastRequest { get; private set; }

        public static Task ComposeAsync(EmailMessage message)
        {
            LastRequest = message;
            Console.Out.WriteLine($"[phone] email to={string.Join(",", message.To)} subject={message.Subject}");
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public List<string> To { get; set; } = new List<string>();
    }
}
