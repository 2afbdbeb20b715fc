// Stand-in for Xamarin.Essentials.DeviceInfo, DevicePlatform and DeviceIdiom: the phone is an Android phone.
namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        /// <summary>
        /// Always Android here; Xamarin.Essentials reports whichever platform is actually running.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.Android;

        /// <summary>
        /// Always Phone, unlike Xamarin.Essentials, which reports Tablet on large-screen Android
        /// devices.
        /// </summary>
        public static DeviceIdiom Idiom => DeviceIdiom.Phone;
    }

    public readonly struct DevicePlatform
    {
        readonly string name;

        DevicePlatform(string name) => this.name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.name == right.name;

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => left.name != right.name;

        public override bool Equals(object obj) => obj is DevicePlatform other && other.name == name;

        public override int GetHashCode() => name?.GetHashCode() ?? 0;

        public override string ToString() => name ?? string.Empty;
    }

    public readonly struct DeviceIdiom
    {
        readonly string name;

        DeviceIdiom(string name) => this.name = name;

        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");

        public static DeviceIdiom Tablet { get; } = new DeviceIdiom("Tablet");

        public static bool operator ==(DeviceIdiom left, DeviceIdiom right) => left.name == right.name;

        public static bool operator !=(DeviceIdiom left, DeviceIdiom right) => left.name != right.name;

        public override bool Equals(object obj) => obj is DeviceIdiom other && other.name == name;

        public override int GetHashCode() => name?.GetHashCode() ?? 0;

        public override string ToString() => name ?? string.Empty;
    }
}
