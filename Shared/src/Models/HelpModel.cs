namespace Shared.Models
{
    /// <summary>
    /// Help texts for the main page's help buttons, looked up by the button's CommandParameter.
    /// </summary>
    public class HelpModel
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string Cancel { get; set; }

        /// <summary>
        /// Returns null for a key with no help text.
        /// </summary>
        public static HelpModel GetHelpDetails(string key)
        {
            switch (key)
            {
                case "SendNotifications":
                    return new HelpModel
                    {
                        Title = "Notifications",
                        Message = "Turn this on to receive vacation tips and reminder notifications as your date gets closer.",
                        Cancel = "Close"
                    };
                default:
                    return null;
            }
        }
    }
}
