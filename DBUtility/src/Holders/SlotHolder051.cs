using System.Collections.Generic;

namespace Holders
{
    public static class SlotHolder051
    {
        public static T[] ToArray<T>(List<T> list) => list.ToArray();
    }
}
