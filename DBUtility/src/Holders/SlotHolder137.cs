using System.Collections.Generic;

namespace Holders
{
    public static class SlotHolder137
    {
        public static List<T>.Enumerator Invoke<T>(List<T> list) => list.GetEnumerator();
    }
}
