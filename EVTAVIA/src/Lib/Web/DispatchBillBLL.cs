/*
 * Holds an account name for the dispatch-plan statements. Every query member stops with a
 * NotSupportedException that names the member, built by NotHeld.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>The dispatch-plan statements of an account set: they are not in this repository.</summary>
    public class DispatchBillBLL
    {
        private readonly string accountName;

        public DispatchBillBLL(string accountName)
        {
            this.accountName = accountName;
        }

        public string GetBillNo() { throw NotHeld("GetBillNo"); }
        public DataTable GetDetailTable(string where, string companyId, string stockWhere) { throw NotHeld("GetDetailTable"); }
        public DataTable GetSendBillTable(string stockWhere, string detailWhere, string companyId) { throw NotHeld("GetSendBillTable"); }

        public string GetDetailInsertSql(string detailId, string allNum, string sendDetailId, string billNo, int isInHouse, int sortNo, string endDate, string areaCage, string userId)
        {
            throw NotHeld("GetDetailInsertSql");
        }

        /// <summary>
        /// Callers throw the returned exception, so each method body is a single throw with no
        /// return value.
        /// </summary>
        private static Exception NotHeld(string name)
        {
            // The message starts with the class and member name, e.g. "DispatchBillBLL.GetBillNo:
            // …".
            return new NotSupportedException("DispatchBillBLL." + name + ": the dispatch-plan statement is not in this repository");
        }
    }
}
