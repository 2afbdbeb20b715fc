/*
 * Only MenuItemIsVisable and MenuItemIsNew raise PropertyChanged; icon, id, text and action are
 * plain properties whose later changes no binding hears.
 */
using Shared.Enums;
using System;
using Xamarin.Forms;

namespace Shared.Models
{
    /// <summary>
    /// One entry of the hamburger menu; its MenuAction runs when it is tapped.
    /// </summary>
    public class HamburgerMenuItem : BindableObject
    {
        /// <summary>
        /// Items start visible and not marked new.
        /// </summary>
        bool _menuItemIsVisable = true;
        bool _menuItemIsNew;

        public FontImageSource MenuItemIcon { get; set; }
        public HambergerMenuEnum HambergerMenuID { get; set; }
        public string MenuItemText { get; set; }
        public Action MenuAction { get; set; }

        public bool MenuItemIsVisable
        {
            get { return _menuItemIsVisable; }
            set
            {
                _menuItemIsVisable = value;
                OnPropertyChanged();
            }
        }

        public bool MenuItemIsNew
        {
            get { return _menuItemIsNew; }
        }

        /// <summary>
        /// MenuItemIsNew has no setter: this method sets the flag and raises the change under
        /// MenuItemIsNew's name, so bindings to that property update.
        /// </summary>
        public void IsMenuItemNew(bool isNew)
        {
            _menuItemIsNew = isNew;
            OnPropertyChanged(nameof(MenuItemIsNew));
        }
    }
}
