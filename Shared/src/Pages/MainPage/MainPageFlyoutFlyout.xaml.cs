/*
 * Builds the side menu of a flyout page and passes its controls through to whichever page hosts
 * it. The constructor loads the XAML and exposes the start date and time pickers and the menu list
 * through public fields. It then fills the list with grouped items whose contents depend on
 * AppSettings flags. Every menu item and every switch, radio button and picker handler calls one
 * of the public Action fields, so the host must assign those delegates for the controls to do
 * anything. The version label is refreshed each time the page appears.
 */
using System;
using System.Collections.Generic;
using Shared.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Shared.Enums;
using Shared.ExtentionMethods;

namespace Shared.Pages.MainPage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPageFlyoutFlyout : ContentPage
    {
        /// <summary>
        /// Public handle on the XAML list view, set in the constructor so the host can react when
        /// an item is selected.
        /// </summary>
        public ListView MenuListView;
        /// <summary>
        /// These callbacks, down to RestartCountdownTimer, are supplied by the host page. Menu
        /// items and event handlers invoke them, but nothing here assigns them.
        /// </summary>
        public Action ContactMe;
        public Action ReportABug;
        public Action RequestAFeature;
        public Action AskAQuestion;
        public Action AppHelp;
        public Action OpenNotificationListPage;
        public Action OpenPackingListPage;
        public Action OpenVoteForNextFeaturePage;
        public Action OpenImageLayoutPage;
        public Action OpenBlogRssFeedPage;
        public Action OpenTriviaPage;
        public Action OpenFullScreenSlideshowPage;
        public Action OpenSettingsPage;
        public Action Share_Clicked;
        public Action ShareMiniWidget_Clicked;
        public Action AddWidgetToHomeScreen;
        public Action UnlockPremiumForFreeBETA;
        public Action UnlockPremiumYouTubeSubscribe;
        public Action UnlockPremiumInstagramFollow;
        public Action UnlockPremiumForFreeSHARE;
        public Action RestartCountdownTimer;
        /// <summary>
        /// Grouped source for MenuListView. The empty list is replaced wholesale by
        /// PopulateHamburgerMenu.
        /// </summary>
        List<HamburgerMenuItemListModel> HamburgerMenuItems = new List<HamburgerMenuItemListModel>();

        /// <summary>
        /// Exposes the XAML pickers so the host can read or set the chosen start date and time.
        /// </summary>
        public DatePicker BridgedDatePicker;
        public TimePicker BridgedTimePicker;
        /// <summary>
        /// These receive a switch's new on/off state, or 1 or 4 for the ring layout.
        /// </summary>
        public Action<bool> ShowOrHideMainPageControlPanels;
        public Action<bool> ShowOrHideNewMainPageUI;
        public Action<int> Show1RingOr4RingUI;

        public MainPageFlyoutFlyout()
        {
            // InitializeComponent must run first because it creates FlyoutStartDatePicker,
            // FlyoutStartTimePicker and HamburgerMenuListView, which would otherwise be null in
            // the next lines.
            InitializeComponent();
            BridgedDatePicker = FlyoutStartDatePicker;
            BridgedTimePicker = FlyoutStartTimePicker;
            MenuListView = HamburgerMenuListView;
            // This runs after MenuListView is set, since PopulateHamburgerMenu ends by writing its
            // ItemsSource.
            PopulateHamburgerMenu();
        }

        protected override void OnAppearing()
        {
            // This runs on every appearance, so the label shows the installed build as reported by
            // Xamarin.Essentials VersionTracking.
            lblVersion.Text = "Version:" + VersionTracking.CurrentVersion;
        }

        /// <summary>
        /// Builds two or three groups of menu items and binds them to the list. Each item's
        /// MenuAction takes the delegate its field holds at the moment this runs; assigning the
        /// field later does not update the item.
        /// </summary>
        void PopulateHamburgerMenu()
        {
            // The "Pages" group always has the vote, photo, slideshow and mini-widget share
            // entries; the others appear only when their AppSettings flag is set. Icons come from
            // app resources and are cast to FontImageSource, so a missing key or a resource of
            // another type throws.
            var menuItems = new HamburgerMenuItemListModel();
            menuItems.Add(new HamburgerMenuItem
            {
                MenuItemIcon = (FontImageSource)Application.Current.Resources["Poll"],
                HambergerMenuID = HambergerMenuEnum.VoteForNextFeature,
                MenuItemText = HambergerMenuEnum.VoteForNextFeature.Label(),
                MenuAction = OpenVoteForNextFeaturePage
            });
            
            if(AppSettings.ShowPlanningResourcesForCurrentApp)
            {
                // The planning resources entry is wired to OpenNotificationListPage rather than a
                // page named after it.
                menuItems.Add(new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["PlanningResourcesIcon"],
                    HambergerMenuID = HambergerMenuEnum.PlanningResources,
                    MenuItemText = HambergerMenuEnum.PlanningResources.Label(),
                    MenuAction = OpenNotificationListPage
                });
            }    
           
            if(AppSettings.ShowPackingListForCurrentApp)
            {
                // Unlike the other items, this one takes its icon and text from AppSettings, so
                // the packing list label can differ per app.
                menuItems.Add(new HamburgerMenuItem
                {
                    MenuItemIcon = AppSettings.PackingListIcon,
                    HambergerMenuID = HambergerMenuEnum.PackingList,
                    MenuItemText = AppSettings.PackingListName,
                    MenuAction = OpenPackingListPage
                });
            }
            
            menuItems.Add(new HamburgerMenuItem
            {
                MenuItemIcon = (FontImageSource)Application.Current.Resources["ImageIcon"],
                HambergerMenuID = HambergerMenuEnum.SelectPhotos,
                MenuItemText = HambergerMenuEnum.SelectPhotos.Label(),
                MenuAction = OpenImageLayoutPage
            });

            if (AppSettings.ShowDisneyNewsForCurrentApp)
            {
                menuItems.Add(new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["RssIcon"],
                    HambergerMenuID = HambergerMenuEnum.DisneyNews,
                    MenuItemText = HambergerMenuEnum.DisneyNews.Label(),
                    MenuAction = OpenBlogRssFeedPage
                });
            }

            if (AppSettings.ShowTriviaForCurrentApp)
            {
                menuItems.Add(new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["HeadQuestion"],
                    HambergerMenuID = HambergerMenuEnum.Trivia,
                    MenuItemText = HambergerMenuEnum.Trivia.Label(),
                    MenuAction = OpenTriviaPage
                });
            }

            menuItems.Add(new HamburgerMenuItem
            {
                MenuItemIcon = (FontImageSource)Application.Current.Resources["SlideshowIcon"],
                HambergerMenuID = HambergerMenuEnum.FullScreenSlideshow,
                MenuItemText = HambergerMenuEnum.FullScreenSlideshow.Label(),
                MenuAction = OpenFullScreenSlideshowPage
            });

            menuItems.Add(new HamburgerMenuItem
            {
                MenuItemIcon = (FontImageSource)Application.Current.Resources["ShareIcon"],
                HambergerMenuID = HambergerMenuEnum.ShareMiniWidget,
                MenuItemText = HambergerMenuEnum.ShareMiniWidget.Label(),
                MenuAction = ShareMiniWidget_Clicked
            });

            menuItems.Heading = "Pages";

            // The "Extras" group is fixed: seven entries in this order, four of which share the
            // email icon.
            var hamburgerList = new HamburgerMenuItemListModel
            {
                new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["SettingsIcon"],
                    HambergerMenuID = HambergerMenuEnum.Settings,
                    MenuItemText = HambergerMenuEnum.Settings.Label(),
                    MenuAction = OpenSettingsPage
                },
                new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["ShareIcon"],
                    HambergerMenuID = HambergerMenuEnum.Share,
                    MenuItemText = HambergerMenuEnum.Share.Label(),
                    MenuAction = Share_Clicked
                },
                new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["EmailIcon"],
                    HambergerMenuID = HambergerMenuEnum.AppHelp,
                    MenuItemText = HambergerMenuEnum.AppHelp.Label(),
                    MenuAction = AppHelp
                },
                new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["EmailIcon"],
                    HambergerMenuID = HambergerMenuEnum.EmailDeveloper,
                    MenuItemText = HambergerMenuEnum.EmailDeveloper.Label(),
                    MenuAction = ContactMe
                },
                new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["EmailIcon"],
                    HambergerMenuID = HambergerMenuEnum.RequestAFeature,
                    MenuItemText = HambergerMenuEnum.RequestAFeature.Label(),
                    MenuAction = RequestAFeature
                },
                new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["EmailIcon"],
                    HambergerMenuID = HambergerMenuEnum.ReportABug,
                    MenuItemText = HambergerMenuEnum.ReportABug.Label(),
                    MenuAction = ReportABug
                },
                new HamburgerMenuItem
                {
                    MenuItemIcon = (FontImageSource)Application.Current.Resources["AddWidgetIcon"],
                    HambergerMenuID = HambergerMenuEnum.AddWidgetToHomeScreen,
                    MenuItemText = HambergerMenuEnum.AddWidgetToHomeScreen.Label(),
                    MenuAction = AddWidgetToHomeScreen
                }
            };
            hamburgerList.Heading = "Extras";
            
            // Group order here is display order. The unlock group, when present, is appended after
            // these two.
            HamburgerMenuItems = new List<HamburgerMenuItemListModel>()
            {
                menuItems,
                hamburgerList
            };

            // The unlock group appears only on Android builds that are not the full app. Its two
            // inner blocks test IsDisneyCountdown and its negation, so exactly one pair is added:
            // share and beta when false, YouTube and Instagram when true.
            if (!AppSettings.FullApp && AppSettings.IsAndroid)
            {
                var unlockListAndroid = new HamburgerMenuItemListModel();
                unlockListAndroid.Heading = "Unlock Premium For Free";

                if (!AppSettings.IsDisneyCountdown) {
                    // These items set MenuItemIsVisable explicitly. The other items leave it at
                    // whatever the model defaults to.
                    unlockListAndroid.Add(new HamburgerMenuItem
                    {
                        MenuItemIcon = (FontImageSource)Application.Current.Resources["Star"],
                        HambergerMenuID = HambergerMenuEnum.UnlockPremiumForFreeShare,
                        MenuItemText = HambergerMenuEnum.UnlockPremiumForFreeShare.Label(),
                        MenuAction = UnlockPremiumForFreeSHARE,
                        MenuItemIsVisable = true
                    });
                    unlockListAndroid.Add(new HamburgerMenuItem
                    {
                        MenuItemIcon = (FontImageSource)Application.Current.Resources["Star"],
                        HambergerMenuID = HambergerMenuEnum.UnlockPremiumForFreeBeta,
                        MenuItemText = HambergerMenuEnum.UnlockPremiumForFreeBeta.Label(),
                        MenuAction = UnlockPremiumForFreeBETA,
                        MenuItemIsVisable = true
                    });
                }

                if (AppSettings.IsDisneyCountdown)
                {
                    unlockListAndroid.Add(new HamburgerMenuItem
                    {
                        MenuItemIcon = (FontImageSource)Application.Current.Resources["Star"],
                        HambergerMenuID = HambergerMenuEnum.UnlockPremiumYouTubeSubscribe,
                        MenuItemText = HambergerMenuEnum.UnlockPremiumYouTubeSubscribe.Label(),
                        MenuAction = UnlockPremiumYouTubeSubscribe,
                        MenuItemIsVisable = true
                    });
                    unlockListAndroid.Add(new HamburgerMenuItem
                    {
                        MenuItemIcon = (FontImageSource)Application.Current.Resources["Star"],
                        HambergerMenuID = HambergerMenuEnum.UnlockPremiumInstagramFollow,
                        MenuItemText = HambergerMenuEnum.UnlockPremiumInstagramFollow.Label(),
                        MenuAction = UnlockPremiumInstagramFollow,
                        MenuItemIsVisable = true
                    });
                }                
                HamburgerMenuItems.Add(unlockListAndroid);
            }

            // ItemsSource is assigned last, so the list view receives the finished groups in one
            // step.
            MenuListView.ItemsSource = HamburgerMenuItems;
        }        

        /// <summary>
        /// Setting MinimumDate to the current moment when the picker gains focus stops a start date
        /// earlier than today from being chosen.
        /// </summary>
        private void StartDatePicker_Focused(object sender, FocusEventArgs e) { FlyoutStartDatePicker.MinimumDate = System.DateTime.Now; }

        /// <summary>
        /// This event-handler overload lets a XAML tap open the picker. The parameterless form
        /// focuses the picker, which shows its date dialog.
        /// </summary>
        public void OpenStartDatePicker(object sender, System.EventArgs e) { OpenStartDatePicker(); }

        public void OpenStartDatePicker() { FlyoutStartDatePicker.Focus(); }

        /// <summary>
        /// Closing the date picker restarts the countdown from the new start. RestartCountdownTimer
        /// is invoked directly, so it must be assigned before the picker loses focus, or a
        /// NullReferenceException follows.
        /// </summary>
        private void StartDatePicker_Unfocused(object sender, FocusEventArgs e) { RestartCountdownTimer(); }

        /// <summary>
        /// Opens the terms and privacy page through Launcher, which hands the link to the system.
        /// </summary>
        private void TermsofUseandPrivacyPolicy_Tapped(object sender, EventArgs e) { Launcher.OpenAsync(new Uri("https://www.vacation-timer.example/privacy-policy-and-terms-of-use")); }
                
        /// <summary>
        /// Passes the switch's new state straight to the host.
        /// </summary>
        public void switchMainControls_Toggled(object sender, ToggledEventArgs e) {  ShowOrHideMainPageControlPanels(e.Value); }

        void switchShowNewMainPageUI_Toggled(object sender, ToggledEventArgs e)
        {
            // As with the control panel switch, the toggle's new value goes straight to the host,
            // which must have assigned ShowOrHideNewMainPageUI.
            ShowOrHideNewMainPageUI(e.Value);            
        }

        void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // This handler fires both when a button becomes checked and when it becomes unchecked.
            // "1 Ring" checked yields 1, "1 Ring" unchecked yields 4, and any other button content
            // yields 4 whatever e.Value is. The content's ToString text must match "1 Ring"
            // exactly.
            var showSelection = (sender as RadioButton).Content.ToString() == "1 Ring" ? e.Value ? 1 : 4 : 4;
            Show1RingOr4RingUI(showSelection);
        }

        /// <summary>
        /// Like the date picker, leaving the time picker restarts the countdown, so
        /// RestartCountdownTimer must be assigned by then.
        /// </summary>
        private void FlyoutStartTimePicker_Unfocused(object sender, FocusEventArgs e) { RestartCountdownTimer(); }
    }
}
