/*
 * Maps the running app, an ad kind and a pay tier to an ad unit ID string by searching two lookup
 * tables written directly in code. GetBannerAdId and GetRewardedAdId each call the matching
 * Get...Records method, which builds a fresh table on every call. They keep the rows whose AppName
 * equals AppSettings.CurrentAppNameEnum and whose ad type and AdPayType equal the arguments, then
 * return the AdId of the first such row. Nothing is stored between calls, so the methods can be
 * called in any order and each lookup sees the current app setting. A matching row with an empty
 * AdId returns that empty string, while no matching row returns null.
 */
using Shared.Enums;
using Shared.Models;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Services
{
    /// <summary>
    /// A static class with no fields: all of its data lives inside the two list-building methods.
    /// Adding an app or an ad slot therefore means adding a row to the right list, and the lookup
    /// methods stay unchanged. Matching is exact on all three keys, and nothing falls back from one
    /// pay tier to another. A row keyed High is never returned for a request of Medium or All, and
    /// an All row is never returned for a request of High. A new row must carry the exact AdPayType
    /// that callers will pass, or the lookup returns null.
    /// </summary>
    public static class AdIdService
    {
        /// <summary>
        /// Resolves the rewarded ad unit ID for the current app, the given reward kind and the
        /// given pay tier. For example, when the current app is CountdownToTheMouse, a call with
        /// Slideshow and High narrows the table to the single Slideshow/High row for that app and
        /// returns its AdId. The same call for CountdownToTheBeach returns null, because that app's
        /// rewarded rows are all keyed All. An app with no rewarded rows at all, such as
        /// DisneyTrivia, also returns null for every argument pair, so callers must handle a null
        /// result.
        /// </summary>
        public static string GetRewardedAdId(AdRewardedTypeEnum adRewardedType, AdPayTypeEnum adPayType)
        {
            // The table is rebuilt before it is filtered, and AppSettings.CurrentAppNameEnum is
            // read again for each row tested, so a change to that setting takes effect on the next
            // call. Where keeps the list order and Select projects each match to its AdId.
            // FirstOrDefault then returns the earliest match in list order, which means that if
            // two rows ever share all three keys, the row written higher in
            // GetRewardedAdIdTableRecords wins. An empty match set gives the default for string,
            // which is null. A matched empty AdId gives an empty string.
            return GetRewardedAdIdTableRecords().Where(w => w.AppName == AppSettings.CurrentAppNameEnum
                && w.AdRewardedType == adRewardedType
                && w.AdPayType == adPayType).Select(s => s.AdId).FirstOrDefault();
        }

        /// <summary>
        /// Resolves the banner ad unit ID for the current app, the given banner slot and the given
        /// pay tier. For example, when the current app is CountdownToTheMouse, a call with Main and
        /// Medium keeps only the Main/Medium row for that app and returns its AdId. The same call
        /// for CountdownToTheBeach returns null, because that app has only All rows. A Trivia
        /// request also returns null for any app outside CountdownToTheMouse,
        /// CountdownToTheMouseDisneyland and DisneyTrivia, since only those three have Trivia rows.
        /// </summary>
        public static string GetBannerAdId(AdBannerTypesEnum adBannerType, AdPayTypeEnum adPayType)
        {
            // This works the same way as the rewarded lookup, but it filters on AdBannerType
            // instead of AdRewardedType. The current app is compared row by row against
            // AppSettings.CurrentAppNameEnum as it stands during this call. The first match in
            // list order supplies the result, and no match yields null. The banner list is rebuilt
            // in full for every request, so the cost of each lookup grows with the number of rows.
            // The table contents themselves never change between calls.
            return GetBannerIdTableRecords().Where(w => w.AppName == AppSettings.CurrentAppNameEnum
              && w.AdBannerType == adBannerType
              && w.AdPayType == adPayType).Select(s => s.AdId).FirstOrDefault();
        }

        /// <summary>
        /// Returns every banner row for every app, not only the rows for the current app, so a
        /// caller can list or filter the table itself. Rows are grouped in regions by app, but list
        /// order only affects the result when two rows share the same app, slot and tier. Within
        /// the rows shown, High and Medium tiers appear only for CountdownToTheMouse, on its Main
        /// and Trivia slots. Every other row is keyed All. Each of the other apps lists the slots
        /// WidgetCreator, NewFeatureVoting and Main, plus Trivia where that app has it.
        /// </summary>
        public static List<BannerAdIdTable> GetBannerIdTableRecords()
        {
            // A new list and new row objects are created on every call. Changes a caller makes to
            // the returned list or its rows therefore never reach later calls or the lookup
            // methods. The trade-off is that every banner lookup allocates the whole table again.
            return new List<BannerAdIdTable>()
            {
                #region CountdownToTheBeach

                new BannerAdIdTable
                {
                    // Each row pairs a three-part key of AppName, AdBannerType and AdPayType with
                    // the AdId string that GetBannerAdId returns. All three key fields must equal
                    // the request for the row to be chosen. AdId is handed back exactly as
                    // written, including when it is empty.
                    AppName = AppNameEnum.CountdownToTheBeach,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000001"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheBeach,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000002"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheBeach,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000003"
                },

                #endregion CountdownToTheBeach

                #region BirthdayCountdown

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.BirthdayCountdown,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000004"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.BirthdayCountdown,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000005"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.BirthdayCountdown,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000006"
                },

                #endregion BirthdayCountdown

                #region ChristmasCountdown

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.ChristmasCountdown,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000007"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.ChristmasCountdown,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000008"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.ChristmasCountdown,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000009"
                },

                #endregion ChristmasCountdown

                #region CountdownWidgetAndMore

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownWidgetAndMore,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownWidgetAndMore,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownWidgetAndMore,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },

                #endregion CountdownWidgetAndMore

                #region CountItDown

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountItDown,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000010"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountItDown,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000011"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountItDown,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000012"
                },

                #endregion CountItDown

                #region CountdownToTheCruise

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheCruise,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000013"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheCruise,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000014"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheCruise,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000015"
                },

                #endregion CountdownToTheCruise

                #region DisCruiseCountdown

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.DisCruiseCountdown,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000016"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.DisCruiseCountdown,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000017"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.DisCruiseCountdown,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000018"
                },

                #endregion DisCruiseCountdown

                #region CountdownToTheMouse

               // Main
               new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.High,
                    AdId = "ca-app-pub-0000000000000000/0000000019"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.Medium,
                    AdId = "ca-app-pub-0000000000000000/0000000020"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000021"
                },

                //WidgetCreator
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000022"
                },

                 //NewFeatureVoting
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000023"
                },

                 //Trivia
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdBannerType = AdBannerTypesEnum.Trivia,
                    AdPayType = AdPayTypeEnum.High,
                    AdId = "ca-app-pub-0000000000000000/0000000024"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdBannerType = AdBannerTypesEnum.Trivia,
                    AdPayType = AdPayTypeEnum.Medium,
                    AdId = "ca-app-pub-0000000000000000/0000000025"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdBannerType = AdBannerTypesEnum.Trivia,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000026"
                },

                #endregion CountdownToTheMouse

                #region CountdownToTheMouseDisneyland

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouseDisneyland,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000027"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouseDisneyland,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000028"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouseDisneyland,
                    AdBannerType = AdBannerTypesEnum.Trivia,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000029"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouseDisneyland,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000030"
                },

                #endregion CountdownToTheMouseDisneyland

                #region DisneyTrivia

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.DisneyTrivia,
                    AdBannerType = AdBannerTypesEnum.Trivia,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000031"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.DisneyTrivia,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000031"
                },

                #endregion DisneyTrivia

                #region HolidayCountdown

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.HolidayCountdown,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000032"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.HolidayCountdown,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000033"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.HolidayCountdown,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000034"
                },

                #endregion HolidayCountdown

                #region NewYearCountdown

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.NewYearCountdown,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000035"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.NewYearCountdown,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000036"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.NewYearCountdown,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000037"
                },

                #endregion NewYearCountdown

                #region RetirementCountdown

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.RetirementCountdown,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.RetirementCountdown,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.RetirementCountdown,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },

                #endregion RetirementCountdown

                #region UniversalStudiosCountdown

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.UniversalStudiosCountdown,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000038"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.UniversalStudiosCountdown,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000039"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.UniversalStudiosCountdown,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000040"
                },

                #endregion UniversalStudiosCountdown

                #region VacationCountdown

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.VacationCountdown,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000041"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.VacationCountdown,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000042"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.VacationCountdown,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000043"
                },

                #endregion VacationCountdown

                #region CountdownToTheWedding

                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheWedding,
                    AdBannerType = AdBannerTypesEnum.WidgetCreator,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000044"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheWedding,
                    AdBannerType = AdBannerTypesEnum.NewFeatureVoting,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000045"
                },
                new BannerAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheWedding,
                    AdBannerType = AdBannerTypesEnum.Main,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000046"
                },

                #endregion CountdownToTheWedding
            };
        }

        /// <summary>
        /// Returns every rewarded row for every app, keyed by AppName, AdRewardedType and
        /// AdPayType. Each app region here has an All row for all five reward kinds: Slideshow,
        /// Photos, AddDevicePhoto, PackingListCredits and PackingListPdfUnlock. CountdownToTheMouse
        /// is the only app that adds High and Medium rows, and it has them only for the first four
        /// kinds. A High or Medium request for PackingListPdfUnlock therefore returns null even for
        /// that app. DisneyTrivia appears in the banner table but has no rows in this one.
        /// </summary>
        public static List<RewardedAdIdTable> GetRewardedAdIdTableRecords()
        {
            // As with the banner table, each call builds a fresh list of new row objects. Edits
            // made by one caller cannot affect another caller, and every rewarded lookup rebuilds
            // the whole table before filtering it.
            return new List<RewardedAdIdTable>()
            {
                #region CountdownToTheBeach

                new RewardedAdIdTable
                {
                    // Each rewarded row pairs its three-part key of app, reward kind and pay tier
                    // with the AdId that GetRewardedAdId returns when all three keys match the
                    // request. The AdId is returned exactly as written, so an empty AdId in a
                    // matching row comes back as an empty string rather than null.
                    AppName = AppNameEnum.CountdownToTheBeach,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000047"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheBeach,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000048"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheBeach,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000049"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheBeach,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000050"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheBeach,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000051"
                },

                #endregion CountdownToTheBeach

                #region BirthdayCountdown

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.BirthdayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000052"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.BirthdayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000053"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.BirthdayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000054"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.BirthdayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000055"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.BirthdayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000056"
                },

                #endregion BirthdayCountdown

                #region ChristmasCountdown

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.ChristmasCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000057"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.ChristmasCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000058"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.ChristmasCountdown,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000059"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.ChristmasCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000060"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.ChristmasCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000061"
                },

                #endregion ChristmasCountdown

                #region CountdownWidgetAndMore

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownWidgetAndMore,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownWidgetAndMore,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownWidgetAndMore,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownWidgetAndMore,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownWidgetAndMore,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },

                #endregion CountdownWidgetAndMore

                #region CountItDown

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountItDown,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000062"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountItDown,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000063"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountItDown,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000064"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountItDown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000065"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountItDown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000066"
                },

                #endregion CountItDown

                #region CountdownToTheCruise

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheCruise,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000067"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheCruise,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000068"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheCruise,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000069"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheCruise,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000070"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheCruise,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000071"
                },

                #endregion CountdownToTheCruise

                #region DisCruiseCountdown

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.DisCruiseCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000072"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.DisCruiseCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000073"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.DisCruiseCountdown,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000074"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.DisCruiseCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000075"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.DisCruiseCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000076"
                },

                #endregion DisCruiseCountdown

                #region CountdownToTheMouse

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.High,
                    AdId = "ca-app-pub-0000000000000000/0000000077"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.Medium,
                    AdId = "ca-app-pub-0000000000000000/0000000078"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000079"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.High,
                    AdId = "ca-app-pub-0000000000000000/0000000080"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.Medium,
                    AdId = "ca-app-pub-0000000000000000/0000000081"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000082"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.High,
                    AdId = "ca-app-pub-0000000000000000/0000000083"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.Medium,
                    AdId = "ca-app-pub-0000000000000000/0000000084"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000085"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.High,
                    AdId = "ca-app-pub-0000000000000000/0000000086"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.Medium,
                    AdId = "ca-app-pub-0000000000000000/0000000087"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000086"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouse,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000088"
                },

                #endregion CountdownToTheMouse

                #region CountdownToTheMouseDisneyland

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouseDisneyland,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000089"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouseDisneyland,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000090"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouseDisneyland,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000091"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouseDisneyland,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000092"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheMouseDisneyland,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000093"
                },

                #endregion CountdownToTheMouseDisneyland

                #region HolidayCountdown

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.HolidayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000094"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.HolidayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000095"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.HolidayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000096"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.HolidayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000097"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.HolidayCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000098"
                },

                #endregion HolidayCountdown

                #region NewYearCountdown

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.NewYearCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000099"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.NewYearCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000100"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.NewYearCountdown,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000101"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.NewYearCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000102"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.NewYearCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000103"
                },

                #endregion NewYearCountdown

                #region RetirementCountdown

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.RetirementCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.RetirementCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.RetirementCountdown,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.RetirementCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.RetirementCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = ""
                },

                #endregion RetirementCountdown

                #region UniversalStudiosCountdown

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.UniversalStudiosCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000104"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.UniversalStudiosCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000105"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.UniversalStudiosCountdown,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000106"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.UniversalStudiosCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000107"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.UniversalStudiosCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000108"
                },

                #endregion UniversalStudiosCountdown

                #region VacationCountdown

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.VacationCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000109"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.VacationCountdown,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000110"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.VacationCountdown,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000111"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.VacationCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000112"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.VacationCountdown,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000113"
                },

                #endregion VacationCountdown

                #region CountdownToTheWedding

                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheWedding,
                    AdRewardedType = AdRewardedTypeEnum.Slideshow,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000114"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheWedding,
                    AdRewardedType = AdRewardedTypeEnum.Photos,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000115"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheWedding,
                    AdRewardedType = AdRewardedTypeEnum.AddDevicePhoto,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000116"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheWedding,
                    AdRewardedType = AdRewardedTypeEnum.PackingListCredits,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000117"
                },
                new RewardedAdIdTable
                {
                    AppName = AppNameEnum.CountdownToTheWedding,
                    AdRewardedType = AdRewardedTypeEnum.PackingListPdfUnlock,
                    AdPayType = AdPayTypeEnum.All,
                    AdId = "ca-app-pub-0000000000000000/0000000118"
                },

                #endregion CountdownToTheWedding
            };
        }
    }
}
