using System;
using System.Data;

namespace Holders
{
    /// <summary>columns.Add(name, type).</summary>
    public static class SingletonHolder1376
    {
        public static DataColumn AddColumn(DataColumnCollection columns, string name, Type type) => columns.Add(name, type);

        public static DataColumn Add(DataColumnCollection columns, string name, Type type) => columns.Add(name, type);

        public static DataColumn Invoke(DataColumnCollection columns, string name, Type type) => columns.Add(name, type);
    }
}
