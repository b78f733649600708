/*
 * Looks up carload bill data for a source bill and fetches the source bill's status for a carload
 * bill. GetBelratorCarLoadBillTypeID picks check-in or check-out column names from the bill type,
 * reports the matching bill code through the ref argument, and builds a row filter.
 * GetCarLoadSourceBillStatusInfo runs one text command and disposes its context afterwards.
 */
using System.Data;
using System.Data.SqlClient;


namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// V17.0移动端特定功能实现
    /// </summary>
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetBelratorCarLoadBillTypeID(string BillID, string BillType, ref string BillTypeID, string DBName)
        {
            string sqlSelect;
            string BillTypeName;
            string sqlWhere;
            // Any BillType other than the check-in type falls to the check-out branch, so
            // BillTypeID is always assigned before returning.
            if ((BillType == BillTypeClass.CheckinBillType.ToString()))
            {
                sqlSelect = "CheckinID";
                BillTypeName = "CheckinBillNo";
                BillTypeID = BillTypeClass.CheckinBillCode;
            }
            else
            {
                sqlSelect = "CheckoutID";
                BillTypeName = "CheckoutBillNo";
                BillTypeID = BillTypeClass.CheckoutBillCode;
            }
            // A non-GUID BillID skips the query and returns GetEmpCarLoadBill's table.
            if ((Toolslib.Fun.IsGuid(BillID) == true))
            {
                string[] sqlWhereCol = new string[7];
                sqlWhereCol[0] = "BillID=";
                sqlWhereCol[1] = BillTypeName;
                // Leaves out rows whose BelratorCarLoadBillID equals the source document's own ID
                // column.
                sqlWhereCol[2] = " and BelratorCarLoadBillID<>";
                sqlWhereCol[3] = sqlSelect;
                sqlWhereCol[4] = " and BillID='";
                sqlWhereCol[5] = BillID;
                sqlWhereCol[6] = "\'";
                // For a check-in bill with ID g this gives: BillID=CheckinBillNo and
                // BelratorCarLoadBillID<>CheckinID and BillID='g'.
                sqlWhere = Toolslib.StrUtility.JoinArray("", sqlWhereCol);
                return MainHelper.Integration(DbHelper.SelectRow(new DbContext(CarLoadBillDAL.TableName, DBName), sqlWhere), PayBillSqlParam.SetCarLoadBillParam(BillID));
            }
            else
            {
                return PayBillSqlParam.GetEmpCarLoadBill();
            }
        }


        public override DataTable GetCarLoadSourceBillStatusInfo(string CarLoadBillID, string DBName)
        {
            DbContext Db;
            string strSQL;
            object paramValue;
            int? commandTimeOut;
            Db = new DbContext("getCarLoadSourceBillStatusInfo", DBName);
            try
            {
                paramValue = Toolslib.Fun.SqlZert(CarLoadBillID);
                // With no format arguments the text comes back unchanged; the procedure name and
                // its parameter run as CommandType.Text.
                strSQL = string.Format("cust_GetSourceBillStatusInfo @CarLoadBillID", new object[0]);
                DbContext par2383 = Db;
                string par2384 = strSQL;
                object par2385 = paramValue;
                commandTimeOut = null;
                // A null timeout is passed instead of an explicit value.
                return DbHelper.ExecuteTable(par2383, par2384, par2385, null, commandTimeOut, CommandType.Text);
            }
            finally
            {
                // Runs even when ExecuteTable throws, so the context is released on failure too.
                if (((Db == null)
                    == false))
                {
                    Db.Dispose();
                }
            }
        }
    }
}
