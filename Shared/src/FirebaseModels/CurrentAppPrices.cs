using Shared.Enums;

namespace Shared.FirebaseModels
{
    /// <summary>
    /// The price of each app, one property per AppNameEnum member with the same name: the main
    /// page reads the running app's price by reflection on that name.
    /// </summary>
    public class CurrentAppPrices
    {
        public AppPriceEnum CountdownToTheMouse { get; set; }
        public AppPriceEnum CountdownToTheMouseDisneyland { get; set; }
        public AppPriceEnum DisneyTrivia { get; set; }
        public AppPriceEnum CountdownToTheBeach { get; set; }
        public AppPriceEnum UniversalStudiosCountdown { get; set; }
        public AppPriceEnum CountdownToTheCruise { get; set; }
        public AppPriceEnum CountItDown { get; set; }
        public AppPriceEnum CountdownToTheWedding { get; set; }
        public AppPriceEnum BirthdayCountdown { get; set; }
        public AppPriceEnum CountdownWidgetAndMore { get; set; }
        public AppPriceEnum DisCruiseCountdown { get; set; }
        public AppPriceEnum HolidayCountdown { get; set; }
        public AppPriceEnum NewYearCountdown { get; set; }
        public AppPriceEnum RetirementCountdown { get; set; }
        public AppPriceEnum VacationCountdown { get; set; }
        public AppPriceEnum ChristmasCountdown { get; set; }
    }
}
