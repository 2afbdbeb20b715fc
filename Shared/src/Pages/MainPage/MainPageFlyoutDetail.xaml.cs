/*
 * Code-behind for the main countdown page. The constructor binds the animated countdown view model
 * and starts a background fetch of feature toggles, which are then applied to the hamburger menu,
 * the rate-us button and the current price on the main thread. Each time the page appears it
 * rebinds settings, refreshes labels, reacts to the notification title it was opened from, and
 * after a 500 ms delay runs the midnight refresh, news badge check, background swap, slideshow
 * restart and iOS permission checks. When the page disappears it unloads the countdown, removes
 * any open pop-up and stops the slideshow.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Shared.Enums;
using Shared.FirebaseModels;
using Shared.Interfaces;
using Shared.Models;
using Shared.PopUpServiceFolder;
using Shared.Services;
using Shared.ViewModels;
using Shared.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static FFImageLoading.Forms.CachedImage;
using Command = Xamarin.Forms.Command;

namespace Shared.Pages.MainPage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPageFlyoutDetail : ContentPage
    {
        private bool ColorChooserOpen = false;
        /// <summary>
        /// Set true only while the constructor or the synchronous part of OnAppearing runs; the
        /// work OnAppearing queues to the main thread usually runs after it is cleared again.
        /// </summary>
        bool _pageLoad = false;
        private bool _betweenConstructorAndOnAppearing;
        private bool FirstTimeUserPopUpOpen = false;
        /// <summary>
        /// Replaced by StartSlideshowIfEnabled on each call and stopped in OnDisappearing.
        /// </summary>
        StoppableTimerService slideshowTimer;
        /// <summary>
        /// True while a midnight refresh timer is pending, so repeated appearances never stack
        /// timers.
        /// </summary>
        bool _midnightUpdateScheduled;

        /// <summary>
        /// These public members are assigned from outside and are used here without null checks, so
        /// the pickers, the list view and both flyout actions must be set before the page appears
        /// or the toggles arrive.
        /// </summary>
        public DatePicker BridgedDatePicker;
        public TimePicker BridgedTimePicker;
        public ListView HamburgerMenuListView;
        public Action OpenFlyout;
        public Action CloseFlyout;
        public Action OpenStartDatePickerBridge;
        /// <summary>
        /// Read in OnAppearing to choose a pop-up or page; only the trivia case clears it.
        /// </summary>
        public string CameFromNotificationTitle;

        /// <summary>
        /// The toggle fetch is started but not awaited, so the constructor returns at once and the
        /// menu is adjusted later, whenever the fetch completes.
        /// </summary>
        public MainPageFlyoutDetail()
        {
            _pageLoad = true;
            InitializeComponent();
            AnimatedCountdownStackLayout.BindingContext = new AnimatedCountdownViewModel();
            Task.Factory.StartNew(async () =>
            {
                // Runs on a background thread; InitializeAppFeatureToggles moves its own view work
                // to the main thread, so calling it from here is allowed.
                AppSettings.AppFeatureToggles = await new AppFeatureTogglesService().GetAppFeatureToggles();
                InitializeAppFeatureToggles();
            });
            _pageLoad = false;
            _betweenConstructorAndOnAppearing = true;
        }

        /// <summary>
        /// async void, as the override requires: the countdown load is awaited before settings are
        /// rebound, and exceptions cannot reach the caller.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (AppSettings.ShowNewMainPageUI)
            {
                await (AnimatedCountdownStackLayout.BindingContext as BaseAnimatedCountdownViewModel)?.LoadAsync();
            }
            // A new model on each appearance, so bindings read the settings as they are now rather
            // than as they were when the page was built.
            this.BindingContext = new AppSettingsModel();
            _betweenConstructorAndOnAppearing = false;
            _pageLoad = true;
            MainThread.BeginInvokeOnMainThread(() =>
            {
                UpdateMainPageLabels();
                GetFirstTimeUseInfo();
                if (AppSettings.MainPageControlPanelsIsVisible)
                {
                    // The add-widget button is hidden once a widget is already in use.
                    btnAddWidgetToHomeScreen.IsVisible = !DependencyService.Get<IUpdateWidget>().WidgetIsInUse();
                }
                if (!string.IsNullOrWhiteSpace(CameFromNotificationTitle))
                {
                    // For a beta title, or for a user who joined the beta, the new UI is switched
                    // on before the one-time beta message is shown.
                    if ((CameFromNotificationTitle.Contains("Beta") || AppSettings.JoinedBeta) && AppSettings.NewBetaMessageAlreadyShown == false)
                    {
                        AppSettings.ShowNewMainPageUI = true;
                        ShowOrHideNewMainPageUI(true);
                        DisplayBetaNotification();
                    }
                    if (CameFromNotificationTitle == "GetAppForFreeYouTubeAndInstagram" && AppSettings.FreeYouTubeInstagramPopUpAlreadyShown == false)
                    {
                        DisplayGetPremiumForFreeYouTubeInstagramPopUp();
                    }
                    if (CameFromNotificationTitle.Contains("Trivia"))
                    {
                        // Cleared before navigating, so that when this page appears again after
                        // the trivia page, trivia is not opened a second time.
                        CameFromNotificationTitle = "";
                        OpenTriviaPage();
                    }
                }
                // One-time message for users whose download date is on or before a fixed cutoff.
                if (AppSettings.NewUIMessageAlreadyShown == false && AppSettings.AppDownloadDate <= DateTime.ParseExact("08/20/2022", "MM/dd/yyyy", CultureInfo.InvariantCulture))
                {
                    // The flag is set before the pop-up is shown and the pop-up is not awaited, so
                    // the message is shown once even if the page disappears while it is open.
                    AppSettings.NewUIMessageAlreadyShown = true;
                    string newUIMessage = "I added 2 new designs for the homepage. You can toggle between the 2 new designs, as well as the old design, by using the menu in the top left.\n\n" +
                        "I also added a feature that was highly requested, which is displaying the remaining time as Days, Hours, Minutes and Seconds.\n" +
                        "The widgets also received the Days, Hours and Minutes design.\n\n" +
                        "Enjoy!\n\tObvevia";
                    PopUpService.GeneralOk(Content as AbsoluteLayout, "New Homepage Designs!", newUIMessage, "Close", TextAlignment.Start);
                }
                // One-shot timer: returning false stops it, so this delayed block runs once per
                // appearance, 500 ms after it was queued.
                Xamarin.Forms.Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        UpdateUIAtMidnight();
                        CheckForNewBlogPosts();
                        LoadNextBackground();
                        StartSlideshowIfEnabled();
                        // The flag is cleared after the check, so past-due notifications are
                        // checked on the first load that requests it, not on every appearance.
                        if (AppSettings.CheckForPastDueNotificationsOnMainPageLoad)
                        {
                            CheckForPastDueNotifications();
                            AppSettings.CheckForPastDueNotificationsOnMainPageLoad = false;
                        }
                        // iOS only, and only once the first-time questions are answered:
                        // notifications are reset when permission is granted, and otherwise the
                        // error label is shown.
                        if (Device.RuntimePlatform == "iOS" && AppSettings.FirstTimeUseQuestionsAnswered == true)
                        {
                            if (DependencyService.Get<INotificationHelper>().IOSNotificationPermissionsIsGrantedDependency())
                            {
                                DisableOrResetNotificationsIfIOS();
                            }
                            lblIOSNotificationError.IsVisible = !DependencyService.Get<INotificationHelper>().IOSNotificationPermissionsIsGrantedDependency();
                        }
                    });
                    return false;
                });
            });
            _pageLoad = false;
        }

        /// <summary>
        /// Unloads the countdown first, then drops an open pop-up view (the root-layout child whose
        /// ClassId equals nameof(PopUpService)) and calls SetDefaultResultsFrorAllTCS on
        /// PopUpService, and finally stops the slideshow timer.
        /// </summary>
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            await (AnimatedCountdownStackLayout.BindingContext as BaseAnimatedCountdownViewModel)?.UnloadAsync();
            if (PopUpService.PopUpIsOpen)
            {
                var popUpToRemove = (Content as AbsoluteLayout).Children.Where(w => w.ClassId == nameof(PopUpService)).FirstOrDefault();
                if (popUpToRemove != null)
                {
                    (Content as AbsoluteLayout).Children.Remove(popUpToRemove);
                }
                PopUpService.SetDefaultResultsFrorAllTCS();
            }
            slideshowTimer?.Stop();
        }

        /// <summary>
        /// All work is marshalled to the main thread, because it changes views and the method is
        /// called from the background fetch.
        /// </summary>
        public void InitializeAppFeatureToggles()
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // Menu pruning happens only on Android and only when FullApp is false.
                if (!AppSettings.FullApp && AppSettings.IsAndroid)
                {
                    // ItemsSource holds menu groups. The last group is itself enumerable and is
                    // searched for each unlock item by its menu ID, and a found item's visibility
                    // follows its toggle.
                    var hamburgerMenuItemBeta = (HamburgerMenuListView.ItemsSource as List<HamburgerMenuItemListModel>).LastOrDefault()
                                             .Where(f => f.HambergerMenuID == HambergerMenuEnum.UnlockPremiumForFreeBeta).FirstOrDefault();
                    if (hamburgerMenuItemBeta != null)
                    {
                        hamburgerMenuItemBeta.MenuItemIsVisable = AppSettings.AppFeatureToggles.ShowGetAppForFreeBETA;
                    }
                    var hamburgerMenuItemShare = (HamburgerMenuListView.ItemsSource as List<HamburgerMenuItemListModel>).LastOrDefault()
                                             .Where(f => f.HambergerMenuID == HambergerMenuEnum.UnlockPremiumForFreeShare).FirstOrDefault();
                    if (hamburgerMenuItemShare != null)
                    {
                        hamburgerMenuItemShare.MenuItemIsVisable = AppSettings.AppFeatureToggles.ShowGetAppForFreeSHARE;
                    }
                    var hamburgerMenuItemInstagram = (HamburgerMenuListView.ItemsSource as List<HamburgerMenuItemListModel>).LastOrDefault()
                                             .Where(f => f.HambergerMenuID == HambergerMenuEnum.UnlockPremiumInstagramFollow).FirstOrDefault();
                    if (hamburgerMenuItemInstagram != null)
                    {
                        hamburgerMenuItemInstagram.MenuItemIsVisable = AppSettings.AppFeatureToggles.ShowGetAppForFreeInstagram;
                    }
                    var hamburgerMenuItemYouTube = (HamburgerMenuListView.ItemsSource as List<HamburgerMenuItemListModel>).LastOrDefault()
                                             .Where(f => f.HambergerMenuID == HambergerMenuEnum.UnlockPremiumYouTubeSubscribe).FirstOrDefault();
                    if (hamburgerMenuItemYouTube != null)
                    {
                        hamburgerMenuItemYouTube.MenuItemIsVisable = AppSettings.AppFeatureToggles.ShowGetAppForFreeYouTube;
                    }
                    // When none of the unlock items shows, the last group of the menu is removed.
                    // ItemsSource is a List<T>, which raises no change notifications, so it is set
                    // to null and then back to make the ListView rebind.
                    if ((AppSettings.AppFeatureToggles.ShowGetAppForFreeBETA == false || hamburgerMenuItemBeta == null || hamburgerMenuItemBeta.MenuItemIsVisable == false)
                        && (AppSettings.AppFeatureToggles.ShowGetAppForFreeSHARE == false || hamburgerMenuItemShare == null || hamburgerMenuItemShare.MenuItemIsVisable == false)
                        && (AppSettings.AppFeatureToggles.ShowGetAppForFreeInstagram == false || hamburgerMenuItemInstagram == null || hamburgerMenuItemInstagram.MenuItemIsVisable == false)
                        && (AppSettings.AppFeatureToggles.ShowGetAppForFreeYouTube == false
                        || hamburgerMenuItemYouTube == null || hamburgerMenuItemYouTube.MenuItemIsVisable == false))
                    {
                        (HamburgerMenuListView.ItemsSource as List<HamburgerMenuItemListModel>).Remove((HamburgerMenuListView.ItemsSource as List<HamburgerMenuItemListModel>).LastOrDefault());
                        var menuGroups = (HamburgerMenuListView.ItemsSource as List<HamburgerMenuItemListModel>);
                        HamburgerMenuListView.ItemsSource = null;
                        HamburgerMenuListView.ItemsSource = menuGroups;
                    }
                }
                // The rate-us button fades in only if rate-us is unanswered, its toggle is on,
                // neither it nor the widget button is visible, and it has been shown fewer than 5
                // times.
                if (AppSettings.RateUsAnswered == false
                        && AppSettings.AppFeatureToggles.ShowRateUsButton == true
                        && btnAddWidgetToHomeScreen.IsVisible == false
                        && btnRateUs.IsVisible == false
                        && AppSettings.RateUsShownCount < 5
                    )
                {
                    // Compares whole days since download: for example, 8 days 3 hours gives Days =
                    // 8, so the button shows, while exactly 7 days gives 7 and it does not.
                    if ((DateTime.Now - AppSettings.AppDownloadDate).Days > 7)
                    {
                        // Each showing is counted, so after 5 showings the outer condition stays
                        // false.
                        AppSettings.RateUsShownCount++;
                        btnRateUs.IsVisible = true;
                        await btnRateUs.FadeTo(1, 1000);
                    }
                }
                // Reads, by reflection, the CurrentAppPrices property whose name equals the
                // current app enum value's name. A value with no matching property makes
                // GetProperty return null, and the GetValue call then throws.
                AppSettings.CurrentAppPriceEnum = (AppPriceEnum)typeof(CurrentAppPrices).GetProperty(AppSettings.CurrentAppNameEnum.ToString()).GetValue(AppSettings.AppFeatureToggles.CurrentAppPrices);
            });
        }

        /// <summary>
        /// The shown flag is set only after the pop-up is closed and only if details exist for the
        /// key, so a missing entry leaves the message pending for a later appearance.
        /// </summary>
        private async void DisplayBetaNotification()
        {
            var betaNotificationDetails = NotificationAppService.GetNotificationDetails("BetaUpdate08032022").FirstOrDefault();
            if (betaNotificationDetails != null)
            {
                await PopUpService.GeneralOk(Content as AbsoluteLayout,
                      betaNotificationDetails.MessageTitle,
                      betaNotificationDetails.MessageDescription,
                      "Close",
                      TextAlignment.Start);
                AppSettings.NewBetaMessageAlreadyShown = true;
            }
        }

        /// <summary>
        /// After the pop-up is closed the flag is set and the flyout opens, which puts the Contact
        /// Me link in the menu it points to within reach.
        /// </summary>
        private async void DisplayGetPremiumForFreeYouTubeInstagramPopUp()
        {
            await PopUpService.GeneralOk(Content as AbsoluteLayout, "Get Premium For Free!",
                   "Simply Subscribe to us on YouTube or Follow us on Instagram.\n\nLet me know via email.\n\n" +
                   "(Use the Contact Me link in the menu)" +
                   "\n\n" +
                   "After I receive your email I will send you a code to unlock the premium version.",
                   "Close",
                   TextAlignment.Start);
            AppSettings.FreeYouTubeInstagramPopUpAlreadyShown = true;
            OpenFlyout();
        }

        private void hamburgerButton_Clicked(object sender, EventArgs e)
        {
            OpenFlyout();
        }

        /// <summary>
        /// These async void wrappers let menu handlers start an email or pop-up without awaiting
        /// it; an exception inside one cannot be caught by the caller.
        /// </summary>
        public async void ContactMe()
        {
            await EmailService.SendContactMeEmail();
        }
        public async void AskAQuestion()
        {
            await EmailService.SendAskAQuestionEmail();
        }
        public async void AppHelp()
        {
            await EmailService.SendAppHelpEmail();
        }
        public async void RequestAFeature()
        {
            await EmailService.SendRequestAFeatureEmail();
        }
        public async void ReportABug()
        {
            await EmailService.SendReportABugEmail();
        }
        /// <summary>
        /// Each unlock pop-up is placed on the page's root AbsoluteLayout.
        /// </summary>
        public async void UnlockPremiumForFreeBETA()
        {
            await PopUpService.UnlockPremiumForFreeBETA(Content as AbsoluteLayout);
        }
        public async void UnlockPremiumYouTubeSubscribe()
        {
            await PopUpService.UnlockPremiumYouTubeSubscribe(Content as AbsoluteLayout);
        }
        public async void UnlockPremiumInstagramFollow()
        {
            await PopUpService.UnlockPremiumInstagramFollow(Content as AbsoluteLayout);
        }
        public async void UnlockPremiumForFreeSHARE()
        {
            await PopUpService.UnlockPremiumForFreeSHARE(Content as AbsoluteLayout);
        }
        /// <summary>
        /// Reloads the countdown only when the new UI is enabled; nothing is unloaded first.
        /// </summary>
        public async void RestartCountdownTimer()
        {
            if (AppSettings.ShowNewMainPageUI)
            {
                await (AnimatedCountdownStackLayout.BindingContext as BaseAnimatedCountdownViewModel)?.LoadAsync();
            }
        }

        /// <summary>
        /// Cross-fades two stacked background images. The visible one (opacity not 0) stays while
        /// the hidden one gets the next photo and both fade over 500 ms in parallel. For example,
        /// with image 1 at opacity 1, image 2 takes the photo and fades to 1 while image 1 fades to
        /// 0, so the next call takes the else branch. The ring images always get the same photo,
        /// and all FFImageLoading caches are cleared after each fade.
        /// </summary>
        public async void LoadNextBackground()
        {
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                string nextPhotoForSlideshow = AppSettingsService.GetNextPhotoForSlideshow();
                if (imgBackgroundImage1.Opacity != 0)
                {
                    imgBackgroundImage2.Source = nextPhotoForSlideshow;
                    RingImage1.Source = nextPhotoForSlideshow;
                    RingImage4.Source = nextPhotoForSlideshow;
                    await Task.WhenAll(
                       imgBackgroundImage1.FadeTo(0, 500),
                       imgBackgroundImage2.FadeTo(1, 500)
                    );
                    await FFImageLoading.ImageService.Instance.InvalidateCacheAsync(FFImageLoading.Cache.CacheType.All);
                }
                else
                {
                    imgBackgroundImage1.Source = nextPhotoForSlideshow;
                    RingImage1.Source = nextPhotoForSlideshow;
                    RingImage4.Source = nextPhotoForSlideshow;
                    await Task.WhenAll(
                      imgBackgroundImage2.FadeTo(0, 500),
                      imgBackgroundImage1.FadeTo(1, 500)
                    );
                    await FFImageLoading.ImageService.Instance.InvalidateCacheAsync(FFImageLoading.Cache.CacheType.All);
                }
            });
        }

        /// <summary>
        /// Event-handler form, forwarding to the parameterless method.
        /// </summary>
        private void ShowPermissionErrorPopUp(object sender, EventArgs e)
        {
            ShowPermissionErrorPopUp();
        }

        /// <summary>
        /// If permission is missing, the label is shown and the user is asked. Permission is
        /// checked again after the answer, and notifications are reset and the label hidden only if
        /// it is now granted.
        /// </summary>
        public async void ShowPermissionErrorPopUp()
        {
            if (DependencyService.Get<INotificationHelper>().IOSNotificationPermissionsIsGrantedDependency())
            {
                lblIOSNotificationError.IsVisible = false;
            }
            else
            {
                lblIOSNotificationError.IsVisible = true;
                bool answer = await PopUpService.GeneralOkCancel(Content as AbsoluteLayout,
                    "Required!",
                    $"{AppSettings.CurrentAppNameText} needs permission to send you notifications in order to function correctly. In the Settings screen please select Notifications and select \"Allow Notifications\".",
                    "Continue To Settings Screen",
                    "Continue Blocking Notifications",
                    StackOrientation.Vertical);
                if (answer == true)
                {
                    DependencyService.Get<INotificationHelper>().GetNotificationPermissionsDependency();
                }
                if (DependencyService.Get<INotificationHelper>().IOSNotificationPermissionsIsGrantedDependency())
                {
                    DependencyService.Get<INotificationHelper>().ResetNotificationsDependency();
                    lblIOSNotificationError.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// The old timer is stopped and replaced on each call, so only the timer held in this field
        /// keeps running. The interval is the chosen minute value: for example, 5 swaps the
        /// background every 5 minutes through LoadNextBackground.
        /// </summary>
        public void StartSlideshowIfEnabled()
        {
            if (slideshowTimer != null)
            {
                slideshowTimer.Stop();
                slideshowTimer = null;
            }
            if (slideshowTimer == null)
            {
                slideshowTimer = new StoppableTimerService(TimeSpan.FromMinutes(AppSettings.SelectedSlideshowIntervalMinuteValue), LoadNextBackground);
                slideshowTimer.Start();
            }
            else
            {
                slideshowTimer.Start();
            }

        }

        /// <summary>
        /// Fetches new posts once on a background task, after a 10 ms one-shot timer, and sets the
        /// badge on the main thread. A null result or zero posts leaves the text empty, which
        /// clears any earlier count.
        /// </summary>
        public void CheckForNewBlogPosts()
        {
            if (AppSettings.ShowDisneyNewsForCurrentApp)
            {
                Device.StartTimer(TimeSpan.FromMilliseconds(10), () =>
                {
                    Task.Factory.StartNew(async () =>
                    {
                        string newCountString = string.Empty;
                        var rssFeeds = await RssService.GetNewPosts();
                        if (rssFeeds != null)
                        {
                            int newCount = rssFeeds.Count();
                            if (newCount > 0)
                            {
                                newCountString = newCount.ToString();
                            }
                        }
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            DisneyNewsBadge.BadgeText = newCountString;
                        });
                    });
                    return false;
                });
            }
        }

        #region LOTS OF STATIC LABEL CHECKS 
        /// <summary>
        /// Copies days left and the departure date and time into the label and the bridged pickers.
        /// Queued to the main thread, so timers and background code can call it.
        /// </summary>
        public void UpdateMainPageLabels()
        {
            Device.BeginInvokeOnMainThread(() =>
             {
                 lblDaysToGo.Text = AppSettings.DaysLeft.ToString();
                 BridgedDatePicker.Date = AppSettings.DepartureDate;
                 BridgedTimePicker.Time = AppSettings.DepartureTime;
             });
        }

        public void UpdateUIAtMidnight()
        {
            // Schedules a one-shot timer for the next local midnight. For example, at 22:30 the
            // interval is DateTime.Today.AddDays(1) minus now, which is 1 h 30 min. Returning
            // false ends this timer, and the call above it schedules a fresh interval from the new
            // time, so each day is measured anew. One timer is kept however often the page appears.
            if (_midnightUpdateScheduled)
            {
                return;
            }
            _midnightUpdateScheduled = true;
            Xamarin.Forms.Device.StartTimer(DateTime.Today.AddDays(1) - DateTime.Now, () =>
            {
                // Cleared before the call below, otherwise its guard would return and no timer
                // would be set for the following midnight.
                _midnightUpdateScheduled = false;
                UpdateMainPageLabels();
                UpdateUIAtMidnight();
                return false;
            });
        }

        /// <summary>
        /// After the start date is edited: closes the flyout, shows the new days left and checks
        /// for notifications already past due.
        /// </summary>
        public void StartDatePicker_Unfocused(object sender, FocusEventArgs e)
        {
            CloseFlyout();
            UpdateMainPageLabels();
            CheckForPastDueNotifications();
        }
        #endregion

        /// <summary>
        /// Shows or hides the control-panel frame and the add-widget button together.
        /// </summary>
        public void ShowOrHideMainPageControlPanels(bool showControls = true)
        {
            buttonsFrame.IsVisible = showControls;
            btnAddWidgetToHomeScreen.IsVisible = showControls;
        }

        /// <summary>
        /// Loads or unloads the countdown view model first, then swaps visibility. The new UI, its
        /// header and OldUIPlaceHolder show together, while both background images and the
        /// days-left frame show only in the other state.
        /// </summary>
        public async void ShowOrHideNewMainPageUI(bool showNewUI = false)
        {
            var model = AnimatedCountdownStackLayout.BindingContext as BaseAnimatedCountdownViewModel;
            if(showNewUI)
            {
                await model?.LoadAsync();
            }
            else
            {
                await model?.UnloadAsync();
            }
            HeaderLabel.IsVisible = showNewUI;
            NewMainPageUI.IsVisible = showNewUI;
            OldUIPlaceHolder.IsVisible = showNewUI;
            imgBackgroundImage1.IsVisible = !showNewUI;
            imgBackgroundImage2.IsVisible = !showNewUI;
            frmDaysLeft.IsVisible = !showNewUI;
        }

        /// <summary>
        /// Only the value 4 selects the four-ring grid; any other value, such as 1 or 2, selects
        /// the one-ring grid.
        /// </summary>
        public async void Show1RingOr4RingUI(int show1RingOr4Ring = 4)
        {
            if (show1RingOr4Ring == 4)
            {
                grid4Ring.IsVisible = true;
                grid1Ring.IsVisible = false;
            }
            else
            {
                grid4Ring.IsVisible = false;
                grid1Ring.IsVisible = true;
            }
        }
    }
}
