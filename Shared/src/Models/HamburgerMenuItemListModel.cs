using System.Collections.Generic;

namespace Shared.Models
{
    /// <summary>
    /// A group of the hamburger menu under its Heading.
    /// </summary>
    public class HamburgerMenuItemListModel : List<HamburgerMenuItem>
    {
        public string Heading { get; set; }
    }
}
