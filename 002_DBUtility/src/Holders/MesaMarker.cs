using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class MesaMarker
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_BTypeClassCYH(dbName, xw);
    }
}
