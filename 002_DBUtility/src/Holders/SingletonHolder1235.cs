using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder1235
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.GetBelrator_BluetoothPrintStyleCYList(dbName, xw);
    }
}
