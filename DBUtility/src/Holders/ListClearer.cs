using System.Collections.Generic;

namespace Holders
{
    public static class ListClearer
    {
        public static void Clear<T>(List<T> list) => list.Clear();
    }
}
