using System;
using System.Data;
using DBUtility;
using EVTAVIA.Controllers;

namespace BLL.Server
{
    /// <summary>Vehicle-type (VIN) configuration of the platform database: its statements are not in this repository.</summary>
    public static class KtypeInfoServer
    {
        public static void DiffKtypeInfo(DbContext db, string ktypeId, WebUser user)
        {
            throw NotHeld("DiffKtypeInfo");
        }

        public static DataTable GetKtypeInfoList(DbContext db, object query, ref int recordCount, WebUser user)
        {
            throw NotHeld("GetKtypeInfoList");
        }

        public static bool SetBelrator_StockExtendInfo(DbContext db, object data, WebUser user)
        {
            throw NotHeld("SetBelrator_StockExtendInfo");
        }

        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("KtypeInfoServer." + name + ": the vehicle-type statement is not in this repository");
        }
    }
}
