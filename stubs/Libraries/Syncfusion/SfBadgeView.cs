// Stand-in for Syncfusion.XForms.BadgeView.SfBadgeView: a ContentView that holds its badge text.
using Xamarin.Forms;

namespace Syncfusion.XForms.BadgeView
{
    /// <summary>
    /// Holds BadgeText only and, unlike Syncfusion's control, draws no badge.
    /// </summary>
    public class SfBadgeView : ContentView
    {
        public static readonly BindableProperty BadgeTextProperty =
            BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(SfBadgeView), string.Empty);

        public string BadgeText
        {
            get => (string)GetValue(BadgeTextProperty);
            set => SetValue(BadgeTextProperty, value);
        }
    }
}
