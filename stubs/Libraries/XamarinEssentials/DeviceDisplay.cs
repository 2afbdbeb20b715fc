// Stand-in for Xamarin.Essentials.DeviceDisplay: the phone's screen, 1080x2340 pixels at density 2.75.
namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        /// <summary>
        /// Fixed values that never change; Xamarin.Essentials reads the live screen, which changes
        /// on rotation.
        /// </summary>
        public static DisplayInfo MainDisplayInfo { get; } = new DisplayInfo(1080, 2340, 2.75);
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }
    }
}
