using System.Data;

namespace Holders
{
    public static class InstanceHolder048
    {
        public static DataColumn Add(DataColumnCollection columns, string name) => columns.Add(name);
    }
}
