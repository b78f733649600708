using System.Globalization;

namespace Holders
{
    public static class InstanceHolder0186
    {
        public static CultureInfo Get() => CultureInfo.CurrentCulture;

        public static CultureInfo Create() => CultureInfo.CurrentCulture;

        public static CultureInfo GetCurrentCulture() => CultureInfo.CurrentCulture;

        public static CultureInfo Now() => CultureInfo.CurrentCulture;

        public static CultureInfo Invoke() => CultureInfo.CurrentCulture;
    }
}
