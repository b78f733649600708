using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0977
    {
        public static DataTable Create(string dbName, string where) => UpdateRalmevelCYDatabase.GetBelrator_BluetoothPrintTeamOfStyleCYList(dbName, where);
    }
}
