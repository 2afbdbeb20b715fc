// Stand-in for Xamarin.Forms' Android activity: shows the pages headless (Appearing/Disappearing, renderers, alerts).
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        private static readonly object subscriber = new object();
        private static readonly Dictionary<Type, Type> handlerTypes = new Dictionary<Type, Type>();
        private readonly Dictionary<VisualElement, IVisualElementRenderer> renderers = new Dictionary<VisualElement, IVisualElementRenderer>();
        private readonly HashSet<VisualElement> seen = new HashSet<VisualElement>();
        private List<Page> shown = new List<Page>();

        /// <summary>The activity whose app is on the screen.</summary>
        public static FormsAppCompatActivity Current { get; private set; }

        /// <summary>Alerts and action sheets on the screen, the topmost last.</summary>
        public static List<ScreenDialog> Dialogs { get; } = new List<ScreenDialog>();

        /// <summary>The renderers made for the shown pages' elements.</summary>
        public IReadOnlyDictionary<VisualElement, IVisualElementRenderer> Renderers => renderers;

        /// <summary>The app is gone from the screen (a fresh install): no activity, no dialogs.</summary>
        public static void ResetScreen()
        {
            Current = null;
            Dialogs.Clear();
        }

        protected void LoadApplication(Application application)
        {
            if (!Forms.IsInitialized)
            {
                throw new InvalidOperationException("Call Forms.Init() before LoadApplication.");
            }
            if (Current == null)
            {
                MainLooper.AfterEach -= RefreshCurrent;
                MainLooper.AfterEach += RefreshCurrent;
                MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
                MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (page, args) => Show(ScreenDialog.For(args)));
                MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName);
                MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, (page, args) => Show(ScreenDialog.For(args)));
            }
            else if (Current != this)
            {
                Current.HidePages();
            }
            Current = this;
            Application.Current = application;
            Refresh();
            MainLooper.Post(application.SendStart);
        }

        /// <summary>Android's back key: cancels a dialog, closes an open menu, else the pages handle it or the app closes.</summary>
        public override void OnBackPressed()
        {
            if (Dialogs.Count > 0)
            {
                Dialogs.Last().Cancel();
                return;
            }
            FlyoutPage flyout = shown.OfType<FlyoutPage>().LastOrDefault(f => f.IsPresented);
            if (flyout != null)
            {
                flyout.IsPresented = false;
                return;
            }
            if (Application.Current?.MainPage?.SendBackButtonPressed() != true)
            {
                // The app closes by finishing the activity. From Android 12, the back key on a
                // task's root launcher activity moves the task to the background instead of
                // finishing it.
                HidePages();
                Finish();
                Console.WriteLine("[phone] app closed");
            }
        }

        private static void Show(ScreenDialog dialog)
        {
            if (MainLooper.IsMainThread)
            {
                Dialogs.Add(dialog);
            }
            else
            {
                MainLooper.Post(() => Dialogs.Add(dialog));
            }
        }

        private static void RefreshCurrent() => Current?.Refresh();

        /// <summary>Shows the pages now on screen: those that left disappear, new ones appear (repeated until steady).</summary>
        private void Refresh()
        {
            for (int pass = 0; pass < 10 && !IsFinishing; pass++)
            {
                var visible = new List<Page>();
                Application application = Application.Current;
                IReadOnlyList<Page> modals = application?.NavigationProxy.ModalStack;
                Collect(modals?.Count > 0 ? modals.Last() : application?.MainPage, visible);
                if (visible.SequenceEqual(shown))
                {
                    break;
                }
                List<Page> gone = shown.Where(p => !visible.Contains(p)).Reverse().ToList();
                shown = visible;
                foreach (Page page in gone)
                {
                    page.SendDisappearing();
                }
                foreach (Page page in visible)
                {
                    page.IsPlatformEnabled = true;
                    page.SendAppearing();
                }
            }
            foreach (Page page in shown)
            {
                CreateRenderers(page);
            }
        }

        private void HidePages()
        {
            List<Page> gone = Enumerable.Reverse(shown).ToList();
            shown = new List<Page>();
            foreach (Page page in gone)
            {
                page.SendDisappearing();
            }
        }

        private static void Collect(Page page, List<Page> visible)
        {
            if (page == null)
            {
                return;
            }
            visible.Add(page);
            if (page is FlyoutPage flyoutPage)
            {
                Collect(flyoutPage.Flyout, visible);
                Collect(flyoutPage.Detail, visible);
            }
            else if (page is IPageContainer<Page> container)
            {
                Collect(container.CurrentPage, visible);
            }
        }

        /// <summary>What a native view does when Focus()/Unfocus() is asked of its element: it takes or leaves the focus.</summary>
        private static void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs args)
        {
            ((IElementController)sender).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, args.Focus);
            // Always granted here. On Android a focus request fails when the native view cannot
            // take focus.
            args.Result = true;
        }

        private void CreateRenderers(Element element)
        {
            foreach (Element child in element.LogicalChildren)
            {
                if (child is Page)
                {
                    continue;
                }
                if (child is VisualElement view && seen.Add(view))
                {
                    view.FocusChangeRequested += OnFocusChangeRequested;
                    Type type = view.GetType();
                    if (!handlerTypes.TryGetValue(type, out Type handlerType))
                    {
                        handlerType = Registrar.Registered.GetHandlerType(type);
                        handlerTypes[type] = handlerType != null && typeof(IVisualElementRenderer).IsAssignableFrom(handlerType) ? handlerType : null;
                        handlerType = handlerTypes[type];
                    }
                    if (handlerType != null)
                    {
                        var renderer = (IVisualElementRenderer)Activator.CreateInstance(handlerType, this);
                        renderers[view] = renderer;
                        renderer.SetElement(view);
                    }
                }
                CreateRenderers(child);
            }
        }
    }

    /// <summary>An alert or action sheet on the screen; pressing one of its buttons answers it.</summary>
    public class ScreenDialog
    {
        private readonly Action<string> answer;

        private ScreenDialog(string title, string message, IEnumerable<string> buttons, string cancel, Action<string> answer)
        {
            Title = title;
            Message = message;
            Buttons = buttons.Where(b => b != null).ToList();
            CancelButton = cancel;
            this.answer = answer;
        }

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<string> Buttons { get; }

        public string CancelButton { get; }

        internal static ScreenDialog For(AlertArguments args) =>
            new ScreenDialog(args.Title, args.Message, new[] { args.Accept, args.Cancel }, args.Cancel, button => args.SetResult(button != null && button == args.Accept));

        internal static ScreenDialog For(ActionSheetArguments args) =>
            new ScreenDialog(args.Title, null, new[] { args.Destruction }.Concat(args.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { args.Cancel }), args.Cancel, args.SetResult);

        public void Press(string button)
        {
            if (!Buttons.Contains(button))
            {
                throw new ArgumentException("No button \"" + button + "\" on " + Title);
            }
            FormsAppCompatActivity.Dialogs.Remove(this);
            answer(button);
        }

        public void Cancel()
        {
            FormsAppCompatActivity.Dialogs.Remove(this);
            answer(CancelButton);
        }
    }
}
