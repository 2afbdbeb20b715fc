// Stand-in for an Android phone: installs the head, launches it, prints the screen as text and takes taps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Syncfusion.XForms.BadgeView;
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;

namespace AndroidDevice
{
    public class Phone
    {
        /// <summary>The installed app: the head project's assembly.</summary>
        private const string HeadAssembly = "ChristmasCountdownAndroid";

        private List<Target> targets = new List<Target>();
        private VisualElement openPicker;
        private int errorsSeen;

        /// <summary>A fresh install: empty storage, no app running, the remote config served on this machine.</summary>
        public static Phone Install()
        {
            // The app's assemblies are loaded before Xamarin.Forms is set up (once per process, as the app's first start
            // does), so its [Dependency] and [ExportRenderer] classes are found even by tests that launch no app.
            Package();
            Forms.Init(new Context(), null);
            RemoteConfigServer.Start();
            var phone = new Phone();
            phone.OnMain(() =>
            {
                MainLooper.Reset();
                FormsAppCompatActivity.ResetScreen();
                Preferences.Clear();
                Context.ResetPhone();
            });
            Context.ActivityLauncher = phone.StartActivity;
            return phone;
        }

        /// <summary>Starts the app as Android does: a new process runs the [Application] class, then the launcher activity.
        /// A notification's NameId comes in the intent, as when its notification is tapped.</summary>
        public void Launch(string notificationNameId = null)
        {
            List<Type> types = Package().SelectMany(a => a.GetTypes()).ToList();
            Type launcher = types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Type applicationType = types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            OnMain(() =>
            {
                MainLooper.Reset();
                FormsAppCompatActivity.ResetScreen();
            });
            errorsSeen = 0;
            VersionTracking.Track();
            OnMain(() =>
            {
                var application = applicationType == null
                    ? new Android.App.Application()
                    : (Android.App.Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                application.OnCreate();
                var intent = new Intent(application, launcher);
                if (notificationNameId != null)
                {
                    intent.PutExtra("NameId", notificationNameId);
                }
                application.StartActivity(intent);
            });
            Settle(1000);
        }

        /// <summary>The installed package, as an APK holds it: the head and the assemblies beside it built for Android.</summary>
        private static List<Assembly> Package() => package.Value;

        private static readonly Lazy<List<Assembly>> package = new Lazy<List<Assembly>>(() =>
        {
            Assembly head = Assembly.Load(HeadAssembly);
            var assemblies = new List<Assembly> { head };
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(head.Location), "*.dll"))
            {
                try
                {
                    Assembly assembly = Assembly.Load(AssemblyName.GetAssemblyName(file));
                    if (assembly != head && assembly.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                    {
                        assemblies.Add(assembly);
                    }
                }
                catch (BadImageFormatException)
                {
                }
            }
            return assemblies;
        });

        /// <summary>Android starting an activity: creates the class the intent names and runs its OnCreate with the intent.</summary>
        private void StartActivity(Intent intent)
        {
            Type type = intent.Component?.Type;
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
            {
                Console.WriteLine("[phone] start " + intent);
                return;
            }
            OnMain(() =>
            {
                var activity = (Activity)Activator.CreateInstance(type);
                activity.Intent = intent;
                // Only the create step runs, always with no saved state. Android would go on to
                // OnStart and OnResume, and would pass a Bundle when it recreates an activity.
                activity.PerformCreate(null);
            });
        }

        public void OnMain(Action action) => OnMain<object>(() =>
        {
            action();
            return null;
        });

        /// <summary>Runs on the phone's main thread and waits; what it throws is thrown here.</summary>
        public T OnMain<T>(Func<T> func)
        {
            if (MainLooper.IsMainThread)
            {
                return func();
            }
            T result = default(T);
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                MainLooper.Post(() =>
                {
                    try
                    {
                        result = func();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                if (!done.Wait(TimeSpan.FromSeconds(30)))
                {
                    throw new TimeoutException("The phone's main thread did not answer.");
                }
            }
            error?.Throw();
            return result;
        }

        public void WaitUntil(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!OnMain(condition))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("Waited " + ms + " ms in vain. The screen:\n" + Screen());
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>The visible page: the top of the detail's navigation stack (or the top modal page).</summary>
        public Page CurrentPage => OnMain(() =>
        {
            Application application = Application.Current;
            IReadOnlyList<Page> modals = application?.NavigationProxy.ModalStack;
            Page page = modals?.Count > 0 ? modals.Last() : application?.MainPage;
            while (page is FlyoutPage || page is NavigationPage)
            {
                page = page is FlyoutPage flyout ? flyout.Detail : ((NavigationPage)page).CurrentPage;
            }
            return page;
        });

        public void Tap(int n)
        {
            Target target = targets.FirstOrDefault(t => t.Number == n);
            if (target == null)
            {
                Screen();
                target = targets.FirstOrDefault(t => t.Number == n) ?? throw new ArgumentException("Nothing numbered [" + n + "] on the screen.");
            }
            Do(target.Tap);
        }

        /// <summary>Taps what shows this text: exactly, else the first that contains it.</summary>
        public void Tap(string text)
        {
            Screen();
            Target target = targets.FirstOrDefault(t => string.Equals(t.Text, text, StringComparison.OrdinalIgnoreCase))
                ?? targets.FirstOrDefault(t => t.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                ?? throw new ArgumentException("Nothing tappable shows \"" + text + "\".");
            Do(target.Tap);
        }

        /// <summary>Picks a value in a date/time picker (as its dialog does: open, choose, close).</summary>
        public void Set(int n, string value)
        {
            if (openPicker == null)
            {
                Screen();
            }
            Target target = targets.FirstOrDefault(t => t.Number == n && (t.Element is DatePicker || t.Element is TimePicker))
                ?? throw new ArgumentException("[" + n + "] is no date or time picker.");
            Do(() =>
            {
                target.Element.Focus();
                if (target.Element is DatePicker datePicker)
                {
                    datePicker.Date = DateTime.Parse(value, CultureInfo.InvariantCulture);
                }
                else
                {
                    ((TimePicker)target.Element).Time = TimeSpan.Parse(value, CultureInfo.InvariantCulture);
                }
                target.Element.Unfocus();
                openPicker = null;
            });
        }

        /// <summary>Android's back key: closes an open picker, else the app handles it.</summary>
        public void Back() => Do(() =>
        {
            if (openPicker != null)
            {
                openPicker.Unfocus();
                openPicker = null;
            }
            else if (FormsAppCompatActivity.Current?.IsFinishing == false)
            {
                FormsAppCompatActivity.Current.OnBackPressed();
            }
        });

        /// <summary>Opens the app's menu (the flyout), as a swipe from the left edge does.</summary>
        public void Menu() => Do(() =>
        {
            FlyoutPage flyout = FindFlyout();
            if (flyout != null)
            {
                flyout.IsPresented = true;
            }
        });

        /// <summary>Lets time pass on the phone, as a user waiting does.</summary>
        public void Wait(int ms) => Settle(ms);

        /// <summary>Lets a span pass for the app's timers at once (they fire in due order); the wall clock stays.</summary>
        public void Advance(TimeSpan span)
        {
            MainLooper.Advance(span);
            Settle(0);
        }

        private void Do(Action action)
        {
            OnMain(action);
            Settle(300);
        }

        /// <summary>Waits at least ms, then until the main thread has nothing left to do; a crash meanwhile is thrown.</summary>
        private void Settle(int ms)
        {
            Thread.Sleep(ms);
            DateTime end = DateTime.Now.AddSeconds(5);
            for (int quiet = 0; quiet < 5 && DateTime.Now < end; Thread.Sleep(10))
            {
                quiet = MainLooper.IsIdle ? quiet + 1 : 0;
            }
            Exception[] errors;
            lock (MainLooper.Errors)
            {
                errors = MainLooper.Errors.Skip(errorsSeen).ToArray();
                errorsSeen = MainLooper.Errors.Count;
            }
            if (errors.Length > 0)
            {
                throw new AggregateException("The app crashed.", errors);
            }
        }

        private static FlyoutPage FindFlyout()
        {
            Page page = Application.Current?.MainPage;
            while (page is NavigationPage navigation)
            {
                page = navigation.CurrentPage;
            }
            return page as FlyoutPage;
        }

        /// <summary>The screen as text: the page, then what lies on top of it (popup, menu, alert). Only the topmost
        /// layer takes taps; each tappable thing gets a number [N].</summary>
        public string Screen() => OnMain(() =>
        {
            var screen = new ScreenText();
            Application application = Application.Current;
            if (application?.MainPage == null || FormsAppCompatActivity.Current == null || FormsAppCompatActivity.Current.IsFinishing)
            {
                targets = screen.Targets;
                return "== home screen ==";
            }
            Page page = CurrentPage;
            FlyoutPage flyout = FindFlyout();
            bool menuOpen = flyout?.IsPresented == true;
            bool alertOpen = FormsAppCompatActivity.Dialogs.Count > 0;
            var popups = new List<View>();
            FindPopups(page, popups);

            screen.Line("== " + (string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title) + " ==");
            if (!menuOpen)
            {
                screen.Tappable = popups.Count == 0 && !alertOpen;
                RenderPage(page, screen);
                foreach (View popup in popups)
                {
                    screen.Line("-- popup --");
                    screen.Tappable = popup == popups.Last() && !alertOpen;
                    screen.SkipPopups = false;
                    screen.Render(popup, screen.Lines);
                }
            }
            else
            {
                screen.Line("-- menu --");
                screen.Tappable = !alertOpen;
                RenderPage(flyout.Flyout, screen);
            }
            foreach (ScreenDialog dialog in FormsAppCompatActivity.Dialogs)
            {
                screen.Line("-- alert: " + dialog.Title + " --");
                if (!string.IsNullOrEmpty(dialog.Message))
                {
                    screen.Line(ScreenText.Flat(dialog.Message));
                }
                screen.Tappable = dialog == FormsAppCompatActivity.Dialogs.Last();
                screen.Line(string.Join("  ", dialog.Buttons.Select(b => screen.Item(b, b, null, () => dialog.Press(b)))));
            }
            if (openPicker != null)
            {
                screen.Line("(picker open: set N <value>, or back)");
            }
            targets = screen.Targets;
            return string.Join(Environment.NewLine, screen.Lines);
        });

        private void RenderPage(Page page, ScreenText screen)
        {
            if (page is TabbedPage tabbed)
            {
                screen.Line(string.Join("  ", tabbed.Children.Select(child => screen.Item((child == tabbed.CurrentPage ? "*" : "") + "tab " + child.Title, child.Title, null, () => tabbed.CurrentPage = child))));
                page = tabbed.CurrentPage;
            }
            while (page is NavigationPage navigation)
            {
                page = navigation.CurrentPage;
            }
            screen.SkipPopups = true;
            if (page is ContentPage contentPage && contentPage.Content != null)
            {
                screen.OnPickerTap = picker => openPicker = picker;
                screen.Render(contentPage.Content, screen.Lines);
            }
        }

        private static void FindPopups(Element element, List<View> popups)
        {
            foreach (Element child in element.LogicalChildren)
            {
                if (child is View view && view.IsVisible && view.ClassId == "PopUpService")
                {
                    popups.Add(view);
                }
                else if (!(child is Page))
                {
                    FindPopups(child, popups);
                }
            }
        }

        private class Target
        {
            public int Number;
            public string Text;
            public VisualElement Element;
            public Action Tap;
        }

        /// <summary>Turns a tree of Forms elements into plain lines; rows (horizontal stacks, grids) share one line.</summary>
        private class ScreenText
        {
            public List<string> Lines { get; } = new List<string>();
            public List<Target> Targets { get; } = new List<Target>();
            public bool Tappable { get; set; }
            public bool SkipPopups { get; set; }
            public Action<VisualElement> OnPickerTap { get; set; }

            public void Line(string line) => Lines.Add(line);

            public static string Flat(string text) => string.Join(" ", (text ?? "").Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries));

            /// <summary>A tappable thing: numbered only when its layer is on top.</summary>
            public string Item(string shown, string text, VisualElement element, Action tap)
            {
                if (!Tappable || (element != null && !element.IsEnabled))
                {
                    return shown;
                }
                var target = new Target { Number = Targets.Count + 1, Text = text ?? "", Element = element, Tap = tap };
                Targets.Add(target);
                return "[" + target.Number + "] " + shown;
            }

            public void Render(Element element, List<string> lines)
            {
                if (element is VisualElement visual && (!visual.IsVisible || visual.Opacity <= 0))
                {
                    return;
                }
                if (SkipPopups && element is View view && view.ClassId == "PopUpService")
                {
                    return;
                }
                // Only the first tap recognizer counts. SendTapped fires it on a single tap even
                // when NumberOfTapsRequired asks for more.
                TapGestureRecognizer tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tap != null)
                {
                    bool tappable = Tappable;
                    Tappable = false;
                    var inside = new List<string>();
                    RenderChildren(element, inside, leafOnly: true);
                    Tappable = tappable;
                    string text = Flat(string.Join(" ", inside));
                    string shown = text.Length > 0 ? text : "(" + (((View)element).StyleId ?? element.GetType().Name) + ")";
                    lines.Add(Item(shown, text, (View)element, () => tap.SendTapped((View)element)));
                    return;
                }
                string item = Leaf(element);
                if (item != null)
                {
                    if (item.Length > 0)
                    {
                        lines.Add(item);
                    }
                    return;
                }
                if (element is ListView list)
                {
                    RenderList(list, lines);
                    return;
                }
                if ((element is StackLayout stack && stack.Orientation == StackOrientation.Horizontal)
                    || (element is Grid grid && grid.ColumnDefinitions.Count > 1 && grid.RowDefinitions.Count <= 1))
                {
                    var row = new List<string>();
                    RenderChildren(element, row, leafOnly: false);
                    if (row.Count > 0)
                    {
                        lines.Add(string.Join("  ", row));
                    }
                    return;
                }
                RenderChildren(element, lines, leafOnly: false);
            }

            private void RenderChildren(Element element, List<string> lines, bool leafOnly)
            {
                string leaf = leafOnly ? Leaf(element) : null;
                if (!string.IsNullOrEmpty(leaf))
                {
                    lines.Add(leaf);
                }
                foreach (Element child in element.LogicalChildren.Where(c => !(c is Page)))
                {
                    Render(child, lines);
                }
                if (element is SfBadgeView badge && !string.IsNullOrEmpty(badge.BadgeText))
                {
                    lines.Add("(" + badge.BadgeText + ")");
                }
            }

            /// <summary>The text of a control that has no children to walk, "" for one that shows nothing; null for containers.</summary>
            private string Leaf(Element element)
            {
                switch (element)
                {
                    case Label label:
                        return Flat(label.FormattedText?.ToString() ?? label.Text);
                    case Button button:
                        // SendClicked raises Clicked and runs the Command. It does not raise
                        // Pressed or Released, which a finger on a real screen also raises.
                        return Item("button \"" + Flat(button.Text) + "\"", Flat(button.Text), button, button.SendClicked);
                    case ImageButton imageButton:
                        return Item("image button " + (imageButton.StyleId ?? Describe(imageButton.Source)), imageButton.StyleId ?? Describe(imageButton.Source), imageButton, imageButton.SendClicked);
                    case Switch toggle:
                        return Item("switch " + (toggle.IsToggled ? "on" : "off"), toggle.StyleId ?? "switch", toggle, () => toggle.IsToggled = !toggle.IsToggled);
                    case SfSwitch sfSwitch:
                        return Item("switch " + (sfSwitch.IsOn == true ? "on" : "off"), sfSwitch.StyleId ?? "switch", sfSwitch, () => sfSwitch.IsOn = sfSwitch.IsOn != true);
                    case RadioButton radio:
                        return Item((radio.IsChecked ? "(o) " : "( ) ") + radio.Content, radio.Content?.ToString(), radio, () => radio.IsChecked = true);
                    case DatePicker datePicker:
                        return Item("date " + datePicker.Date.ToString(string.IsNullOrEmpty(datePicker.Format) ? "d" : datePicker.Format, CultureInfo.InvariantCulture), datePicker.StyleId ?? "date", datePicker, () => Open(datePicker));
                    case TimePicker timePicker:
                        return Item("time " + DateTime.Today.Add(timePicker.Time).ToString(string.IsNullOrEmpty(timePicker.Format) ? "t" : timePicker.Format, CultureInfo.InvariantCulture), timePicker.StyleId ?? "time", timePicker, () => Open(timePicker));
                    case Image _:
                    case BoxView _:
                    case ActivityIndicator _:
                        return "";
                    case Layout _:
                    case ListView _:
                        return null;
                    default:
                        return element is View ? "" : null;
                }
            }

            private void Open(VisualElement picker)
            {
                picker.Focus();
                OnPickerTap?.Invoke(picker);
            }

            private static string Describe(ImageSource source)
            {
                switch (source)
                {
                    case FontImageSource font:
                        return font.Glyph;
                    case FileImageSource file:
                        return file.File;
                    default:
                        return source?.GetType().Name ?? "image";
                }
            }

            /// <summary>A list's items as its templates show them (group headers too); tapping one selects it.</summary>
            private void RenderList(ListView list, List<string> lines)
            {
                if (list.ItemsSource == null)
                {
                    return;
                }
                IEnumerable<IEnumerable> groups = list.IsGroupingEnabled ? list.ItemsSource.Cast<object>().OfType<IEnumerable>() : new[] { list.ItemsSource };
                foreach (IEnumerable group in groups)
                {
                    if (list.IsGroupingEnabled && list.GroupHeaderTemplate != null)
                    {
                        string header = CellText(list.GroupHeaderTemplate, group, list);
                        if (!string.IsNullOrEmpty(header))
                        {
                            lines.Add(header);
                        }
                    }
                    foreach (object item in group)
                    {
                        string text = list.ItemTemplate == null ? item?.ToString() : CellText(list.ItemTemplate, item, list);
                        if (text != null)
                        {
                            // Only SelectedItem is set, which raises ItemSelected. A real tap also
                            // raises ItemTapped, which no handler gets here. Tapping the item that
                            // is already selected changes nothing, because the property keeps its
                            // value.
                            lines.Add("  " + Item(text, text, list, () => list.SelectedItem = item));
                        }
                    }
                }
            }

            /// <summary>The visible texts of the cell a template makes for an item; null when the cell is hidden.</summary>
            private string CellText(DataTemplate template, object item, ListView list)
            {
                if (template is DataTemplateSelector selector)
                {
                    template = selector.SelectTemplate(item, list);
                }
                var cell = template.CreateContent() as Cell;
                if (cell == null)
                {
                    return item?.ToString();
                }
                cell.BindingContext = item;
                cell.Parent = list;
                switch (cell)
                {
                    case ViewCell viewCell:
                        if (viewCell.View == null || !viewCell.View.IsVisible)
                        {
                            return null;
                        }
                        bool tappable = Tappable;
                        Tappable = false;
                        var inside = new List<string>();
                        Render(viewCell.View, inside);
                        Tappable = tappable;
                        return Flat(string.Join(" ", inside));
                    case TextCell textCell:
                        return Flat(textCell.Text + " " + textCell.Detail);
                    default:
                        return item?.ToString();
                }
            }
        }
    }
}
