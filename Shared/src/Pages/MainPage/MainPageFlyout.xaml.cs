using Shared.Enums;
using Shared.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Pages.MainPage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPageFlyout : FlyoutPage
    {
        //-----------------------------------------------------------------------------------------------------
        public MainPageFlyout(string cameFromNotificationTitle = "")
        {
            // Named children such as FlyoutPage and MainPageFlyoutDetail are null until
            // InitializeComponent returns, so every step below must follow it.
            InitializeComponent();

            //Pass local vars to the MainPageFlyoutDetail
            MainPageFlyoutDetail.CameFromNotificationTitle = cameFromNotificationTitle;

            //Handlers in THIS class, refering back to the Detail page inline events in the MainPageFlyoutDetail
            FlyoutPage.MenuListView.ItemSelected += HamburgerMenuListView_ItemSelected;

            //Delegates to the Flyout Detail Page
            MainPageFlyoutDetail.OpenFlyout += new Action(OpenFlyout);
            // Both actions only toggle IsPresented, letting the detail page open or close the menu
            // without a reference to this FlyoutPage.
            MainPageFlyoutDetail.CloseFlyout += new Action(CloseFlyout);
            // The detail page gets the same ListView the menu shows, not a copy, so changes it
            // makes appear in the menu.
            MainPageFlyoutDetail.HamburgerMenuListView = FlyoutPage.MenuListView;

            // These four menu events are forwarded straight to the detail page; the subscriptions
            // are never removed, so both pages stay linked for the life of this shell.
            FlyoutPage.ShowOrHideMainPageControlPanels += this.MainPageFlyoutDetail.ShowOrHideMainPageControlPanels;
            FlyoutPage.ShowOrHideNewMainPageUI += this.MainPageFlyoutDetail.ShowOrHideNewMainPageUI;
            FlyoutPage.Show1RingOr4RingUI += this.MainPageFlyoutDetail.Show1RingOr4RingUI;
            FlyoutPage.RestartCountdownTimer += this.MainPageFlyoutDetail.RestartCountdownTimer;

            //Share a reference to a single Bridged DatePicker control, then add functionality to the one in this FlyoutPage hamburger menu
            MainPageFlyoutDetail.BridgedDatePicker = FlyoutPage.BridgedDatePicker;
            // The detail page's start-date handler is attached to the picker owned by the menu, so
            // the unfocus event is raised by the control the menu displays.
            MainPageFlyoutDetail.BridgedDatePicker.Unfocused += MainPageFlyoutDetail.StartDatePicker_Unfocused;
            // Opening the start date from the detail page is routed to the menu, which owns the
            // only picker instance.
            MainPageFlyoutDetail.OpenStartDatePickerBridge += FlyoutPage.OpenStartDatePicker;

            //Share a reference to a single Bridged Countdown TimePicker control, then add functionality to the one in this FlyoutPage hamburger menu.
            //THERE IS NO bridged event for unfocused 
            MainPageFlyoutDetail.BridgedTimePicker = FlyoutPage.BridgedTimePicker;

            //WHEN ADDING NEW HAMBURGER MENU ITEMS
            //Map hamburger menu click event itemIDs to the hamburger menu tapped event
            MapHamburgerMenuItemActionsToDetailsPage();
            FlyoutPage.BindingContext = new AppSettingsModel();
        }

        //-----------------------------------------------------------------------------------------------------
        private void MapHamburgerMenuItemActionsToDetailsPage()
        {
            //While we're looping through the structure setup, assign methods
            foreach (HamburgerMenuItemListModel itemGroup in FlyoutPage.MenuListView.ItemsSource)
            {
                // Each group in ItemsSource is itself enumerated as HamburgerMenuItem, so every
                // element must be that type or the foreach cast fails at runtime.
                foreach (HamburgerMenuItem item in itemGroup)
                {
                    // Enum values with no case here keep whatever MenuAction they already had; if
                    // that is unset, tapping the item calls a null delegate in
                    // HamburgerMenuListView_ItemSelected and throws.
                    switch (item.HambergerMenuID)
                    {
                        case HambergerMenuEnum.PlanningResources:
                            //Which item method will be associated with a hamburger menu tap. ("Action" is a delegate)
                            item.MenuAction = new Action(MainPageFlyoutDetail.OpenNotificationListPage);
                            break;
                        case HambergerMenuEnum.DisneyNews:
                            item.MenuAction = new Action(MainPageFlyoutDetail.OpenBlogRssFeedPage);
                            break;
                        case HambergerMenuEnum.PackingList:
                            item.MenuAction = new Action(MainPageFlyoutDetail.OpenPackingListPage);
                            break;
                        case HambergerMenuEnum.SelectPhotos:
                            item.MenuAction = new Action(MainPageFlyoutDetail.OpenImageLayoutPage);
                            break;
                        case HambergerMenuEnum.FullScreenSlideshow:
                            item.MenuAction = new Action(MainPageFlyoutDetail.OpenFullScreenSlideshowPage);
                            break;
                        case HambergerMenuEnum.Settings:
                            item.MenuAction = new Action(MainPageFlyoutDetail.OpenSettingsPage);
                            break;
                        case HambergerMenuEnum.Share:
                            item.MenuAction = new Action(MainPageFlyoutDetail.Share_Clicked);
                            break;
                        case HambergerMenuEnum.EmailDeveloper:
                            item.MenuAction = new Action(MainPageFlyoutDetail.ContactMe);
                            break;
                        case HambergerMenuEnum.AddWidgetToHomeScreen:
                            item.MenuAction = new Action(MainPageFlyoutDetail.AddWidgetToHomeScreen);
                            break;
                        case HambergerMenuEnum.AppHelp:
                            item.MenuAction = new Action(MainPageFlyoutDetail.AppHelp);
                            break;
                        case HambergerMenuEnum.AskAQuestion:
                            item.MenuAction = new Action(MainPageFlyoutDetail.AskAQuestion);
                            break;
                        case HambergerMenuEnum.Trivia:
                            item.MenuAction = new Action(MainPageFlyoutDetail.OpenTriviaPage);
                            break;
                        case HambergerMenuEnum.ReportABug:
                            item.MenuAction = new Action(MainPageFlyoutDetail.ReportABug);
                            break;
                        case HambergerMenuEnum.RequestAFeature:
                            item.MenuAction = new Action(MainPageFlyoutDetail.RequestAFeature);
                            break;
                        case HambergerMenuEnum.UnlockPremiumForFreeBeta:
                            item.MenuAction = new Action(MainPageFlyoutDetail.UnlockPremiumForFreeBETA);
                            break;
                        case HambergerMenuEnum.ShareMiniWidget:
                            item.MenuAction = new Action(MainPageFlyoutDetail.ShareMiniWidget_Clicked);
                            break;
                        case HambergerMenuEnum.UnlockPremiumForFreeShare:
                            item.MenuAction = new Action(MainPageFlyoutDetail.UnlockPremiumForFreeSHARE);
                            break;
                        case HambergerMenuEnum.UnlockPremiumYouTubeSubscribe:
                            item.MenuAction = new Action(MainPageFlyoutDetail.UnlockPremiumYouTubeSubscribe);
                            break;
                        case HambergerMenuEnum.UnlockPremiumInstagramFollow:
                            item.MenuAction = new Action(MainPageFlyoutDetail.UnlockPremiumInstagramFollow);
                            break;
                        case HambergerMenuEnum.VoteForNextFeature:
                            item.MenuAction = new Action(MainPageFlyoutDetail.OpenVoteForNextFeaturePage);
                            break;
                    }//switch
                }//foreach item
            }//foreach list
        }//end method

        //-----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Handler that fires when user taps an item in the hamburger menu. Each Item has an Action associated with it - a delegate that can be assigned to a method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HamburgerMenuListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The handler reads SelectedItem from the sender rather than from e, and clearing
            // SelectedItem below re-raises ItemSelected with a null item, which the null check
            // turns into a no-op.
            var item = (HamburgerMenuItem)((ListView)sender).SelectedItem;
            if (item != null)
            {
                //Instead of calling them presenting they get redirected here so they can be added to a backstack
                IsPresented = false;
                // The "new" flag is cleared before the action runs, so it is dropped even if the
                // action opens another page or throws.
                item.IsMenuItemNew(false);

                //Call the method associated with the hamburger item
                item.MenuAction();

                //Supposedly we need to deselect the item (after it's called the action) or we'll only be able to click the item once
                ((ListView)sender).SelectedItem = null;
            }
        }//end method

        //-----------------------------------------------------------------------------------------------------
        void OpenFlyout()
        {
            // Setting IsPresented to true slides the menu into view over the detail page.
            IsPresented = true;
        }

        //-----------------------------------------------------------------------------------------------------
        void CloseFlyout()
        {
            IsPresented = false;
        }
    }//end class
}
