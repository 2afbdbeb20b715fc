/*
 * Names each hamburger menu entry that HamburgerMenuItem.HambergerMenuID can hold, and each pages
 * set their Title from through Label(). Some shown texts differ from the member names, so code
 * that matches on an entry should compare the member and not its text.
 */
using System.ComponentModel;

namespace Shared.Enums
{
    /// <summary>
    /// The items of the hamburger menu; Label() gives the text the menu shows.
    /// </summary>
    public enum HambergerMenuEnum
    {
        [Description("Vote For Next Feature")] VoteForNextFeature,
        [Description("Planning Resources")] PlanningResources,
        [Description("Packing List")] PackingList,
        [Description("Select Photos")] SelectPhotos,
        [Description("Disney News")] DisneyNews,
        [Description("Trivia")] Trivia,
        [Description("Full Screen Slideshow")] FullScreenSlideshow,
        [Description("Share Mini Widget")] ShareMiniWidget,
        [Description("Settings")] Settings,
        [Description("Share")] Share,
        [Description("App Help")] AppHelp,
        /// <summary>
        /// Label() gives "Contact Me" here, not a text built from EmailDeveloper.
        /// </summary>
        [Description("Contact Me")] EmailDeveloper,
        [Description("Ask A Question")] AskAQuestion,
        [Description("Request A Feature")] RequestAFeature,
        [Description("Report A Bug")] ReportABug,
        [Description("Add Widget To Home Screen")] AddWidgetToHomeScreen,
        /// <summary>
        /// This member and the three after it each have a PopUpService method of matching name that
        /// shows its offer.
        /// </summary>
        [Description("Share The App")] UnlockPremiumForFreeShare,
        [Description("Join The Beta")] UnlockPremiumForFreeBeta,
        [Description("Subscribe On YouTube")] UnlockPremiumYouTubeSubscribe,
        [Description("Follow On Instagram")] UnlockPremiumInstagramFollow
    }
}
