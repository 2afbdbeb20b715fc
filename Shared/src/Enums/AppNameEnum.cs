using System.ComponentModel;

namespace Shared.Enums
{
    /// <summary>
    /// Every app of the family built from this shared project. The value is stored as an int in
    /// AppSettings.CurrentAppNameEnum, so members keep their order; Label() gives the display name.
    /// </summary>
    public enum AppNameEnum
    {
        [Description("Countdown To The Mouse")] CountdownToTheMouse,
        [Description("Countdown To The Mouse Disneyland")] CountdownToTheMouseDisneyland,
        [Description("Disney Trivia")] DisneyTrivia,
        [Description("Countdown To The Beach")] CountdownToTheBeach,
        [Description("Universal Studios Countdown")] UniversalStudiosCountdown,
        [Description("Countdown To The Cruise")] CountdownToTheCruise,
        [Description("Count It Down")] CountItDown,
        [Description("Countdown To The Wedding")] CountdownToTheWedding,
        [Description("Birthday Countdown")] BirthdayCountdown,
        [Description("Countdown Widget And More")] CountdownWidgetAndMore,
        [Description("Dis Cruise Countdown")] DisCruiseCountdown,
        [Description("Holiday Countdown")] HolidayCountdown,
        [Description("New Year Countdown")] NewYearCountdown,
        [Description("Retirement Countdown")] RetirementCountdown,
        [Description("Vacation Countdown")] VacationCountdown,
        [Description("Christmas Countdown")] ChristmasCountdown
    }
}
