using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder1469
    {
        public static DataTable Create(string dbName, string strWhere) => UpdateRalmevelCYDatabase.GetBelrator_BluetoothPrintTeamOfUserCYList(dbName, strWhere);
    }
}
