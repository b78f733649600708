/*
 * Serves APAR check and serial-trace lookups plus a system-config read. The query methods fill a
 * SysStr.UnityData template chosen by an AppSMRule value, pass the formatted text with the model
 * to poolClient's DBQueryFunction inside a DBBillParMark, and return the resulting table or
 * values. KHTGetAPARCheckBillDataOfATypeBill runs two such queries and flattens the first row into
 * a dictionary. KHTGraspConfig instead opens its own DbContext and runs a stored procedure.
 */
using Model.GetAPARStrModel;
using Model.UserMgtClassModel;
using System.Collections.Generic;
using System.Data;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        #region Get

        public override DataTable KHTGetAPARCheckBillBodyOfPTypeBill(KHTGetAPARCheckBillBodyOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            string STRID = this.GetRuleParameterSTRID(Model);
            // The model itself fills {0} through its ToString, and the STRID from
            // GetRuleParameterSTRID fills {1}.
            string strSql = string.Format(SysStr.UnityData[(int)AppSMRule.DBBillParMarkQueryTypeDraft], Model, STRID);
            DataTable Data = this.poolClient.Value.DBQueryFunction(new DBBillParMark(Model, ProcedureMark.JesoonQueryFunctionMark, "APARCheckBillBodyOfPTypeBill", 6, strSql, 2));
            return Data;
        }

        public override Dictionary<string, object> KHTGetAPARCheckBillDataOfATypeBill(KHTGetAPARCheckBillDataOfATypeBill Model, ref string ResCode, ref string ResMessage)
        {
            Dictionary<string, object> Dic = new Dictionary<string, object>();
            string strSql = string.Format(SysStr.UnityData[(int)AppSMRule.SelectAPARCheckBillBodyByNO], Model.ToString());
            DataTable TableSerial = this.poolClient.Value.DBQueryFunction(new DBBillParMark(Model, ProcedureMark.JesoonQueryFunctionMark, "APARCheckBillBodyOfPTypeBillSerial", 6, strSql, 2));

            strSql = string.Format(SysStr.UnityData[(int)AppSMRule.GetTotalArrivalQtyByBAILT], Model.ToString(), Model.BillID);
            DataTable TableTotalArrivalQty = this.poolClient.Value.DBQueryFunction(new DBBillParMark(Model, ProcedureMark.JesoonQueryFunctionMark, "TotalArrivalQty", 9, strSql, 2));

            // A blank row is added when no serial row comes back, so the nine reads below yield
            // empty strings, since DBNull.ToString() is empty, instead of failing on Rows[0].
            if (TableSerial.Rows.Count == 0)
                TableSerial.Rows.Add(TableSerial.NewRow());
            Dic.Add("SerialField1", TableSerial.Rows[0]["SerialField1"].ToString());
            Dic.Add("SerialField2", TableSerial.Rows[0]["SerialField2"].ToString());
            Dic.Add("SerialField3", TableSerial.Rows[0]["SerialField3"].ToString());
            Dic.Add("SerialField4", TableSerial.Rows[0]["SerialField4"].ToString());
            Dic.Add("SerialField5", TableSerial.Rows[0]["SerialField5"].ToString());
            Dic.Add("SerialField6", TableSerial.Rows[0]["SerialField6"].ToString());
            Dic.Add("SerialField7", TableSerial.Rows[0]["SerialField7"].ToString());
            Dic.Add("SerialField8", TableSerial.Rows[0]["SerialField8"].ToString());
            Dic.Add("SerialField9", TableSerial.Rows[0]["SerialField9"].ToString());
            // TotalArrivalQty is stored as the whole DataTable, not a string, so callers must cast
            // it back.
            Dic.Add("TotalArrivalQty", TableTotalArrivalQty);
            return Dic;
        }

        public override DataTable KHTPTypeSerialTrace(KHTPTypeSerialTrace Model, ref string ResCode, ref string ResMessage)
        {
            string strSql = string.Format(SysStr.UnityData[(int)AppSMRule.GetPTypeSerialTrace], Model);
            DataTable Data = this.poolClient.Value.DBQueryFunction(new DBBillParMark(Model, ProcedureMark.JesoonQueryFunctionMark, "", 2, strSql, 2));
            return Data;
        }


        #endregion

        #region CommonServer

        public override DataTable KHTGraspConfig(KHTGetSysConfigModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable Data = new DataTable();
            // The using block disposes the context right after the stored procedure call; Data
            // holds the returned table.
            using (DbContext dbContext = new DbContext(this.GetLoggingPath(Model), DbContext.CONN_STRING))
            {
                Data = dbContext.FillSP("[P_Dnclient_GetSysConfig]");
            }
            return Data;
        }

        #endregion
    }
}
