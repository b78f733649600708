using System.Text;

namespace Holders
{
    public static class Sentinel1023
    {
        public static StringBuilder Create(string value) => new StringBuilder(value);
        public static StringBuilder Invoke(string value) => new StringBuilder(value);
    }
}
