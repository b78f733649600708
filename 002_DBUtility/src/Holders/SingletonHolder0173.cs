using System.Collections.Generic;

namespace Holders
{
    public static class SingletonHolder0173
    {
        public static string GetAt(List<string> list, int index) => list[index];
        public static string GetItem(List<string> list, int index) => list[index];
        public static string Invoke(List<string> list, int index) => list[index];
    }
}
