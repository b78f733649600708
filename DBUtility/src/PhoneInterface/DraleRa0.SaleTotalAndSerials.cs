/*
 * Runs three report queries against a SQL Server database chosen per request: sales totals over an
 * ETime range, a stored-procedure lookup by product type and KTypeID, and the bill trail for a
 * serial. Each method builds its parameters from the request object and passes the SQL and a
 * connection string to SqlHelper.ExecuteDataTable. ConnectionStringForDb builds that connection
 * string by putting the request's DbName into the shared base string.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0 : BasePhoneInterface
    {
        public override DataTable GetSaleTotalReport(GetStockARTotalReport m)
        {
            StringBuilder sbCols = new StringBuilder();
            sbCols.Append("SELECT ISNULL(Number,0) AS Number ");
            sbCols.Append(" ,ISNULL(sets,0) AS sets ");
            sbCols.Append(" ,ISNULL(Amount,0) AS Amount ");
            sbCols.Append(" ,ISNULL(ReceAmount,0) AS ReceAmount ");
            sbCols.Append(" ,ISNULL(NoReceAmount,0) AS NoReceAmount ");
            sbCols.Append(" ,ISNULL(RPAmount,0) AS RPAmount ");
            sbCols.Append(" ,ISNULL(NoRPAmount,0) AS NoRPAmount ");
            sbCols.Append(" ,ISNULL(zk,0) AS zk ");
            sbCols.Append(" ,ISNULL(zkc,0) AS zkc ");
            sbCols.Append(" ,ISNULL(Kprice,0) AS Kprice ");
            sbCols.Append(" ,ISNULL(Qprice,0) AS Qprice ");
            sbCols.Append(" ,ISNULL(Price,0) AS Price ");
            // SSAmount is ReceAmount minus NoRPAmount, with each null treated as 0. For example,
            // ReceAmount 500 and NoRPAmount null give 500.
            sbCols.Append(" ,ISNULL(ReceAmount,0)-ISNULL(NoRPAmount,0) AS SSAmount ");
            // "1=1" lets further conditions be appended with AND. The ETime range includes both
            // ends, and a null date is bound as an empty string.
            sbCols.Append(" FROM VIEW_Temp WHERE 1=1 AND ETime >=@Date1 AND ETime <=@Date2 ");

            SqlParameter[] dbParams = new SqlParameter[]
            {
                new SqlParameter("@Date1", m.Date1 ?? string.Empty),
                new SqlParameter("@Date2", m.Date2 ?? string.Empty)
            };
            return SqlHelper.ExecuteDataTable(ConnectionStringForDb(m.DbName), CommandType.Text, sbCols.ToString(), dbParams);
        }

        public override DataTable BillHeadGetPTypeBySerial(BillHeadGetPTypeBySerialRootObject m)
        {
            string sqlString = "BillHeadGetPTypeBySerial";
            SqlParameter[] dbParams = new SqlParameter[]
            {
                new SqlParameter("@PType", m.PType),
                new SqlParameter("@KTypeID", m.KTypeID)
            };
            return SqlHelper.ExecuteDataTable(ConnectionStringForDb(m.DbName), CommandType.StoredProcedure, sqlString, dbParams);
        }

        private static string ConnectionStringForDb(string dbName)
        {
            // The base string is used as a format string and filled with an empty value.
            // InitialCatalog then replaces its database with the request's DbName, which becomes
            // empty when null.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(string.Format(SqlHelper.ConnectionString, string.Empty));
            builder.InitialCatalog = dbName ?? string.Empty;
            return builder.ConnectionString;
        }

        public override DataTable GetSerialTrackOnLine(GetSerialTrackOnLineRootObject model)
        {
            // A bill matches when fun_CheckBillCode, given the serial followed by the bill number,
            // returns the serial. t_KType is joined three times, for the department, the source
            // and the destination, and "操作" shows source->destination. GROUP BY collapses
            // duplicate rows.
            string sqlString = @"
SELECT c1.KTypeName+'->'+c2.KTypeName as 操作, d.*,a.FullName as 经办人,b.FullName as 审核人, c.KTypeName as 部门 from Bill d, t_User a,
t_User b, t_KType c, t_KType c1, t_KType c2 WHERE dbo.fun_CheckBillCode(@serial+d.BillNumber)=@serial AND d.MakeTally=a.UserID and
d.CheckID=b.UserID AND d.DepartmentID=c.KTypeID and c1.KTypeID = d.KTypeID AND c2.KTypeID = d.ToKTypeID
GROUP BY c1.KTypeName,c2.KTypeName, d.BillNumber, d.BillDate, d.Qty, d.CostPrice, d.CostAmount, d.MakeDate, a.FullName, d.BTime,
d.BCremarks, c.KTypeName, d.ExplanationNO, d.Remarks, d.CheckID, d.DepartmentID, d.Property, b.FullName, d.KTypeID,
d.MakeTally, d.ToKTypeID, d.ToKTypeID, d.ETime, d.CTime, d.CheckDate, d.ModfiyDate, d.DelDate, d.DelTally, d.Deleted, d.Checked
, d.BatchNo, d.ContractNo, d.BP, d.BOxQty";

            SqlParameter[] dbParams = new SqlParameter[]
            {
                new SqlParameter("@serial", (object)model.serial ?? string.Empty)
            };
            return SqlHelper.ExecuteDataTable(ConnectionStringForDb(model.DbName), CommandType.Text, sqlString, dbParams);
        }
    }
}
