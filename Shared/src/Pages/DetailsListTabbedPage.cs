/*
 * Builds three tabs, each a ListView of plain strings taken from the app's notifications:
 * planning-resource titles ordered by PlanningResourceOrderId, important-date titles, and the
 * titles of past notifications that have ShowOnNotificationList set.
 */
using Shared.Enums;
using Shared.ExtentionMethods;
using Shared.Notifications;
using Shared.Services;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// The notification lists: planning resources, important dates and the notifications already
    /// sent, opened on the tab asked for.
    /// </summary>
    public class DetailsListTabbedPage : TabbedPage
    {
        public DetailsListTabbedPage(int selectedTab = 0)
        {
            Title = HambergerMenuEnum.PlanningResources.Label();
            var notifications = NotificationAppService.GetAllNotifications();
            Children.Add(ListPage("Planning Resources", notifications.Where(w => w.IsPlanningResource).OrderBy(o => o.PlanningResourceOrderId).Select(s => s.PlanningResourceTitle)));
            Children.Add(ListPage("Important Dates", notifications.Where(w => w.IsImportantDate).Select(s => s.BookingDateTitle)));
            Children.Add(ListPage("Sent Notifications", NotificationAppService.GetPastNotifications().Where(w => w.ShowOnNotificationList).Select(s => s.MessageTitle)));
            // selectedTab indexes Children, so only 0, 1 or 2 match a tab added above; any other
            // value throws.
            CurrentPage = Children[selectedTab];
        }

        static ContentPage ListPage(string title, IEnumerable<string> texts)
        {
            // ToList runs each query once here, so a list does not change after the page is built.
            return new ContentPage { Title = title, Content = new ListView { ItemsSource = texts.ToList() } };
        }
    }
}
