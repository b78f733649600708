using System.Collections.Generic;

namespace Holders
{
    public static class SharedHolder84
    {
        public static object ElementAt(List<object> list, int index) => list[index];
        public static object GetAt(List<object> list, int index) => list[index];
        public static object GetItem(List<object> list, int index) => list[index];
        public static object Invoke(List<object> list, int index) => list[index];
    }
}
