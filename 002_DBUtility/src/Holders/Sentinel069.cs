using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel069
    {
        public static DataTable GetBeforeData(IxreDex_12_0 self, string dbName, string date) => self.GetBeforeData(dbName, date);
    }
}
