using System.Data;

namespace Holders
{
    public static class NullableCommandTypeResetter
    {
        public static void Reset(ref CommandType? value) => value = null;
    }
}
