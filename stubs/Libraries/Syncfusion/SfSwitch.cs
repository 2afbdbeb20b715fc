// Stand-in for Syncfusion.XForms.Buttons.SfSwitch: a View with IsOn that raises StateChanged when it changes.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    /// <summary>
    /// StateChanged is raised for every change to IsOn, including changes made from code.
    /// </summary>
    public class SfSwitch : View
    {
        public static readonly BindableProperty IsOnProperty =
            BindableProperty.Create(nameof(IsOn), typeof(bool?), typeof(SfSwitch), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((SfSwitch)bindable).StateChanged?.Invoke(bindable, new SwitchStateChangedEventArgs((bool?)newValue)));

        public bool? IsOn
        {
            get => (bool?)GetValue(IsOnProperty);
            set => SetValue(IsOnProperty, value);
        }

        public event EventHandler<SwitchStateChangedEventArgs> StateChanged;
    }

    public class SwitchStateChangedEventArgs : EventArgs
    {
        public SwitchStateChangedEventArgs(bool? newValue) => NewValue = newValue;

        public bool? NewValue { get; }
    }
}
