/*
 * Answers three mobile requests against the ERP data source chosen by Model.Comon. The check-bill
 * method reads a header row and a detail table for one bill and returns them in a dictionary keyed
 * by field name. The detail query gets extra filter text from SecurityBefore. The serial-trace
 * method runs one formatted query, and the config method runs one stored procedure.
 */
using DBUtility.PhoneInterface;
using Model;
using Model.GetAPARStrModel;
using Model.UserMgtClassModel;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        #region 重写接口

        public override Dictionary<string, object> KHTGetAPARCheckBillDataOfATypeBill(
            KHTGetAPARCheckBillDataOfATypeBill Model, ref string ResCode, ref string ResMessage)
        {
            var toReturn = new Dictionary<string, object>();
            string queryStrEnd = "";

            // The returned text is spliced into the detail query between the data-source SQL and
            // the org-ID condition. It is not applied to the header query.
            queryStrEnd = SecurityBefore(
                Model.Comon,
                "TOut4CheckAndImportSXCondition",
                Model.UserID);

            string strSql = string.Format(SQLQeury.GetAparPayNoCheckEntityInfo, Model.BillID);

            DataTable mainData = MyERPHelpClass.GetInstance().GetDbHelper(Model.Comon).Query(strSql).Tables[0];

            strSql = string.Format(SQLQeury.QueryAPARPayUnchkDocDetailDataSource + queryStrEnd + SQLQeury.ConditionOrgID, Model.BillID);

            DataTable detailData = MyERPHelpClass.GetInstance().GetDbHelper(Model.Comon).Query(strSql).Tables[0];

            // With no header row, a blank row is added so the Rows[0] reads below still work. Each
            // field is then DBNull, whose ToString gives "", so every header value comes back as
            // an empty string.
            if (mainData.Rows.Count == 0)
                mainData.Rows.Add(mainData.NewRow());
            toReturn.Add(SQLQeury.CheckBillField1, mainData.Rows[0][SQLQeury.CheckBillField1].ToString());
            toReturn.Add(SQLQeury.CheckBillField2, mainData.Rows[0][SQLQeury.CheckBillField2].ToString());
            toReturn.Add("TOut4CheckAndImportSXCondition", mainData.Rows[0]["TOut4CheckAndImportSXCondition"].ToString());
            toReturn.Add(SQLQeury.CheckBillField3, mainData.Rows[0][SQLQeury.CheckBillField3].ToString());
            toReturn.Add(SQLQeury.CheckBillField4, mainData.Rows[0][SQLQeury.CheckBillField4].ToString());
            toReturn.Add(SQLQeury.CheckBillField5, mainData.Rows[0][SQLQeury.CheckBillField5].ToString());
            toReturn.Add(SQLQeury.CheckBillField6, mainData.Rows[0][SQLQeury.CheckBillField6].ToString());
            toReturn.Add(SQLQeury.CheckBillField7, mainData.Rows[0][SQLQeury.CheckBillField7].ToString());
            toReturn.Add(SQLQeury.CheckBillField8, mainData.Rows[0][SQLQeury.CheckBillField8].ToString());
            // The detail table goes into the result as a DataTable, unlike the header fields,
            // which are strings.
            toReturn.Add(SQLQeury.PAYUNCHKDOCDETAIL, detailData);

            return toReturn;

        }

        public override DataTable KHTPTypeSerialTrace(KHTPTypeSerialTrace Model, ref string ResCode, ref string ResMessage)
        {
            // A null SerialNo becomes "", and each single quote is doubled before the value is
            // formatted into the query. For example, ab'c becomes ab''c.
            string queryStr = string.Format(SQLQeury.Selecttop200PTypeSerialTraceInfo, (Model.SerialNo ?? "").Replace("'", "''"));

            return MyERPHelpClass.GetInstance().GetDbHelper(Model.Comon).Query(queryStr).Tables[0];
        }

        /// <summary>
        ///爪本配置
        /// </summary>
        public override DataTable KHTGraspConfig(KHTGetSysConfigModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable dtData = new DataTable();
            string paramValue = string.Format(SQLReflect.ac_tableName);
            using (DbContext dbContext = DbContextManager.GetInstance().GetDBContext(Model.Comon))
            {
                int? timeout = null;
                // The stored procedure runs with no parameters and no timeout override, and the
                // context is disposed when the using block ends.
                dtData = dbContext.GetTableByStoredProc(paramValue.ToString(), null, null, timeout, CommandType.StoredProcedure);
            }
            return dtData;
        }

        #endregion
    }
}
