using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3
    {
        /// <summary>The parameters of the bill detail query: @BillID and @BillTypeID.</summary>
        private static object QP(string billId, string billTypeId)
        {
            return new { BillID = billId, BillTypeID = billTypeId };
        }

        /// <summary>The rows of <paramref name="sql"/> on the account set <paramref name="dbName"/>.</summary>
        private static DataTable GetDataTableByDbName(string sql, string dbName)
        {
            return Ado.Set(PubConstant.GetConnectionString(dbName), sql).Tables[0];
        }

        /// <summary>The customer name of a bill's message (how it is looked up is not in this repository).</summary>
        private string GetCustomName(string billId, string dbName)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetCustomName");
        }
    }
}
