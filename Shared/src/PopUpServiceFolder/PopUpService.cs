/*
 * The public methods differ only in the title, text, buttons and answer type they hand to the
 * generic ShowPopUp, which pairs each button with a function giving its answer. The static
 * openPopUps list is the only shared state: ShowPopUp adds one default-answer action per overlay
 * and closing removes it, so PopUpIsOpen and SetDefaultResultsFrorAllTCS see just the popups still
 * shown. A returned task completes only by a button tap or by SetDefaultResultsFrorAllTCS, never
 * on its own.
 */
using Shared.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Shared.PopUpServiceFolder
{
    /// <summary>
    /// In-page popups: each call lays one overlay (ClassId "PopUpService") over the page's
    /// AbsoluteLayout, waits for one of its buttons, removes the overlay and returns the answer.
    /// </summary>
    public static class PopUpService
    {
        // One entry per open popup: answers it with its default and removes its overlay.
        static readonly List<Action> openPopUps = new List<Action>();

        /// <summary>
        /// Appended after a blank line to the messages of the four unlock-premium offers.
        /// </summary>
        const string EmailForCodeText = "Let me know via email.\n\n(Use the Contact Me link in the menu)\n\n" +
                                        "After I receive your email I will send you a code to unlock the premium version.";

        /// <summary>
        /// True while any overlay is still shown, on any layout, since the list is static.
        /// </summary>
        public static bool PopUpIsOpen { get { return openPopUps.Count > 0; } }

        /// <summary>
        /// Answers every open popup with its default answer, e.g. when the page goes away.
        /// </summary>
        public static void SetDefaultResultsFrorAllTCS()
        {
            // ToList copies the list first, because each action's close removes itself from
            // openPopUps and would otherwise change the list during the loop.
            foreach (var answerWithDefault in openPopUps.ToList())
            {
                answerWithDefault();
            }
        }

        /// <summary>
        /// Its only button answers true and its default is also true; callers get a plain Task and
        /// use it only to wait.
        /// </summary>
        public static Task GeneralOk(AbsoluteLayout layout, string title, string message, string okText = "OK", TextAlignment textAlignment = TextAlignment.Center)
        {
            return ShowPopUp(layout, title, message, true, textAlignment, StackOrientation.Vertical, null, Choice(okText, true));
        }

        public static Task<bool> GeneralOkCancel(AbsoluteLayout layout, string title, string message, string okText = "OK", string cancelText = "Cancel",
                                                 StackOrientation buttonOrientation = StackOrientation.Horizontal, TextAlignment textAlignment = TextAlignment.Center)
        {
            // OK answers true and Cancel false; the default answer is false, so a popup closed by
            // SetDefaultResultsFrorAllTCS reads as cancelled.
            return ShowPopUp(layout, title, message, false, textAlignment, buttonOrientation, null, Choice(okText, true), Choice(cancelText, false));
        }

        /// <summary>
        /// Answers "choice1" or "choice2" for the first two buttons, and null for the other one.
        /// </summary>
        public static Task<string> GeneralOkCancelOther(AbsoluteLayout layout, string title, string message, string choice1Text, string choice2Text, string otherText,
                                                        StackOrientation buttonOrientation = StackOrientation.Horizontal, TextAlignment textAlignment = TextAlignment.Center)
        {
            // The default answer is null, the same as the other button, so a forced close cannot
            // be told apart from choosing otherText.
            return ShowPopUp(layout, title, message, null, textAlignment, buttonOrientation, null,
                             Choice(choice1Text, "choice1"), Choice(choice2Text, "choice2"), Choice(otherText, (string)null));
        }

        /// <summary>
        /// Answers the chosen option's text, or null for cancel.
        /// </summary>
        public static Task<string> OptionsCancel(AbsoluteLayout layout, string title, List<string> options, string cancelText = "Cancel")
        {
            // Each option answers its own text, so two equal option texts give buttons with the
            // same answer.
            var choices = options.Select(option => Choice(option, option)).ToList();
            // Cancel is always the last button and, like the default answer, gives null.
            choices.Add(Choice(cancelText, (string)null));
            return ShowPopUp(layout, title, null, null, TextAlignment.Center, StackOrientation.Vertical, null, choices.ToArray());
        }

        /// <summary>
        /// Lets the user pick a theme colour: it is stored without '#' and, when asked, applied to
        /// the app's theme colour resources. Answers the picked hex number, or null for cancel.
        /// </summary>
        public static async Task<string> ChangeColorCancel(AbsoluteLayout layout, bool applyToAppTheme)
        {
            var colors = new Dictionary<string, string>
            {
                { "Blue", "2196f3" }, { "Green", "2e7d32" }, { "Red", "c62828" }, { "Purple", "6a1b9a" }, { "Orange", "ef6c00" }
            };
            var choices = colors.Select(c => Choice(c.Key, c.Value, Color.FromHex(c.Value))).ToList();
            choices.Add(Choice("Cancel", (string)null));
            // The default answer is null, so a forced close leaves AppliedThemeCardHexNumber
            // unchanged.
            string hexNumber = await ShowPopUp(layout, "Change Color", "Choose a color for the app.", null, TextAlignment.Center, StackOrientation.Vertical, null, choices.ToArray());
            if (hexNumber != null)
            {
                AppSettings.AppliedThemeCardHexNumber = hexNumber;
                // The colour is stored even when applyToAppTheme is false; the theme resources
                // then keep the old colour until App.SetThemeColors next runs, as it does at each
                // App start.
                if (applyToAppTheme)
                {
                    App.SetThemeColors();
                }
            }
            return hexNumber;
        }

        /// <summary>
        /// Asks a new user for the date they count down to; the default answer is the stored date.
        /// </summary>
        public static Task<DateTime> FirstTimeUserInfo(AbsoluteLayout layout)
        {
            // The picker starts at today and allows no earlier date.
            var datePicker = new DatePicker { MinimumDate = DateTime.Today, Date = DateTime.Today, Format = "MM/dd/yyyy", TextColor = Color.Black };
            // Continue answers the picker's date at tap time; a forced close answers
            // AppSettings.DepartureDate as read when the popup opened. The date is returned, not
            // stored.
            return ShowPopUp(layout, $"Welcome to {AppSettings.CurrentAppNameText}!", "Please select your trip date.", AppSettings.DepartureDate,
                             TextAlignment.Center, StackOrientation.Vertical, datePicker, (new Button { Text = "Continue" }, () => datePicker.Date));
        }

        /// <summary>
        /// A single Close button; nothing is launched, unlike the YouTube and Instagram offers.
        /// </summary>
        public static Task UnlockPremiumForFreeBETA(AbsoluteLayout layout)
        {
            return GeneralOk(layout, "Unlock Premium For Free!",
                             "Join the beta: give some random things throughout the app a try and let me know if you run into anything that does not work.\n\n" + EmailForCodeText,
                             "Close", TextAlignment.Start);
        }

        public static Task UnlockPremiumForFreeSHARE(AbsoluteLayout layout)
        {
            return GeneralOk(layout, "Unlock Premium For Free!",
                             "Share the app with your friends and family.\n\n" + EmailForCodeText,
                             "Close", TextAlignment.Start);
        }

        public static async Task UnlockPremiumYouTubeSubscribe(AbsoluteLayout layout)
        {
            // Only "Go to YouTube" answers true and opens the link, after the overlay is gone;
            // Close and a forced close answer false.
            if (await GeneralOkCancel(layout, "Unlock Premium For Free!", "Simply Subscribe to us on YouTube.\n\n" + EmailForCodeText,
                                      "Go to YouTube", "Close", StackOrientation.Vertical, TextAlignment.Start))
            {
                await Launcher.OpenAsync(new Uri(AppSettings.YouTubeChannelLink));
            }
        }

        /// <summary>
        /// Same flow as the YouTube offer, opening AppSettings.InstagramLink on true.
        /// </summary>
        public static async Task UnlockPremiumInstagramFollow(AbsoluteLayout layout)
        {
            if (await GeneralOkCancel(layout, "Unlock Premium For Free!", "Simply Follow us on Instagram.\n\n" + EmailForCodeText,
                                      "Go to Instagram", "Close", StackOrientation.Vertical, TextAlignment.Start))
            {
                await Launcher.OpenAsync(new Uri(AppSettings.InstagramLink));
            }
        }

        /// <summary>
        /// T is inferred from answer, which is why the call sites cast null answers to string.
        /// </summary>
        static (Button, Func<T>) Choice<T>(string text, T answer, Color? backgroundColor = null)
        {
            var button = new Button { Text = text };
            // Only coloured choices get white text, set over their own fill.
            if (backgroundColor != null)
            {
                button.BackgroundColor = backgroundColor.Value;
                button.TextColor = Color.White;
            }
            return (button, () => answer);
        }

        /// <summary>
        /// The one overlay builder: title, message, an optional view and the buttons, over the
        /// whole page. A tap on a button removes the overlay and answers with that button's answer.
        /// </summary>
        static Task<T> ShowPopUp<T>(AbsoluteLayout layout, string title, string message, T defaultAnswer, TextAlignment textAlignment,
                                    StackOrientation buttonOrientation, View extraView, params (Button Button, Func<T> Answer)[] buttons)
        {
            // TrySetResult lets only the first answer count, so a tap racing a forced close leaves
            // the task with one result.
            var answer = new TaskCompletionSource<T>();
            var popUpStack = new StackLayout { Spacing = 15 };
            popUpStack.Children.Add(new Label { Text = title, FontSize = 20, FontAttributes = FontAttributes.Bold, TextColor = Color.Black, HorizontalTextAlignment = TextAlignment.Center });
            // A null or empty message adds no label, which OptionsCancel uses by passing null.
            if (!string.IsNullOrEmpty(message))
            {
                popUpStack.Children.Add(new Label { Text = message, TextColor = Color.Black, HorizontalTextAlignment = textAlignment });
            }
            if (extraView != null)
            {
                popUpStack.Children.Add(extraView);
            }
            var buttonStack = new StackLayout { Orientation = buttonOrientation };
            popUpStack.Children.Add(buttonStack);

            // The black fill at alpha 0.6 dims the page behind the white frame; the ScrollView
            // lets a long message scroll inside the frame.
            var overlay = new ContentView
            {
                ClassId = nameof(PopUpService),
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.6),
                Padding = 20,
                Content = new Frame { CornerRadius = 10, BackgroundColor = Color.White, VerticalOptions = LayoutOptions.Center, Content = new ScrollView { Content = popUpStack } }
            };

            // Declared before it is assigned because close must remove this same delegate from
            // openPopUps while the delegate itself calls close; List.Remove finds it by delegate
            // equality.
            Action answerWithDefault = null;
            Action<T> close = result =>
            {
                // Untrack, remove the overlay, then complete: code resumed by the await may run
                // inside TrySetResult and already sees PopUpIsOpen without this popup.
                openPopUps.Remove(answerWithDefault);
                layout.Children.Remove(overlay);
                answer.TrySetResult(result);
            };
            answerWithDefault = () => close(defaultAnswer);
            foreach (var (button, buttonAnswer) in buttons)
            {
                // buttonAnswer runs at tap time, so FirstTimeUserInfo's Continue reads the
                // picker's date then, not when the popup is built.
                button.Clicked += (sender, e) => close(buttonAnswer());
                buttonStack.Children.Add(button);
            }

            // Tracking comes before the overlay is added, so PopUpIsOpen is already true once it
            // appears.
            openPopUps.Add(answerWithDefault);
            // Proportional bounds 0,0,1,1 with AbsoluteLayoutFlags.All stretch the overlay over
            // the whole layout, so the layout passed in should fill the page.
            layout.Children.Add(overlay, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
            return answer.Task;
        }
    }
}
