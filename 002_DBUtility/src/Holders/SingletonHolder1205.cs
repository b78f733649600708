using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder1205
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.GetBelrator_BluetoothPrintTeamCYList(dbName, xw);
    }
}
