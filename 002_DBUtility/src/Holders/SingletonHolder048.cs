using System.Collections.Generic;

namespace Holders
{
    /// <summary><c>list[index] = value</c>.</summary>
    public static class SingletonHolder048
    {
        public static void Add(List<string> list, int index, string value) => list[index] = value;
        public static void Insert(List<string> list, int index, string value) => list[index] = value;
        public static void Invoke(List<string> list, int index, string value) => list[index] = value;
        public static void SetItem(List<string> list, int index, string value) => list[index] = value;
    }
}
