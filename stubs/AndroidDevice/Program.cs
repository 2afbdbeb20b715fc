// The example that plays the phone: installs the head, launches it, prints the screen and takes commands from standard input.
using System;

namespace AndroidDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string notificationNameId = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--notification")
                {
                    notificationNameId = args[i + 1];
                }
            }
            Phone phone = Phone.Install();
            if (notificationNameId != null)
            {
                // Only an app that has started before has notifications to tap: the phone starts it once first.
                Console.WriteLine("> launch");
                Run(() => phone.Launch());
                Console.WriteLine(phone.Screen());
            }
            Console.WriteLine(notificationNameId == null ? "> launch" : "> tap notification " + notificationNameId);
            Run(() => phone.Launch(notificationNameId));
            Console.WriteLine(phone.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                Console.WriteLine("> " + line.Trim());
                switch (words[0])
                {
                    case "quit":
                        return 0;
                    case "tap" when words.Length > 1:
                        string target = line.Trim().Substring(4).Trim();
                        Run(() =>
                        {
                            if (int.TryParse(target, out int n))
                            {
                                phone.Tap(n);
                            }
                            else
                            {
                                phone.Tap(target);
                            }
                        });
                        break;
                    case "set" when words.Length > 2 && int.TryParse(words[1], out int picker):
                        Run(() => phone.Set(picker, words[2]));
                        break;
                    case "back":
                        Run(phone.Back);
                        break;
                    case "menu":
                        Run(phone.Menu);
                        break;
                    case "wait":
                        Run(() => phone.Wait(words.Length > 1 && int.TryParse(words[1], out int seconds) ? seconds * 1000 : 1000));
                        break;
                    case "screen":
                        break;
                    default:
                        Console.WriteLine("commands: tap N | tap <text> | set N <date or time> | back | menu | wait [seconds] | screen | quit");
                        continue;
                }
                Console.WriteLine(phone.Screen());
            }
            return 0;
        }

        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Console.WriteLine("[phone] " + e.GetType().Name + ": " + e.Message + (e.InnerException == null ? "" : " " + e.InnerException));
            }
        }
    }
}
