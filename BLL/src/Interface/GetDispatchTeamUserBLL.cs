/*
 * Serves dispatch-team queries for one customer and returns each result as a HashObject. Most
 * methods get a customer-specific database interface from Cust_Code, run a single query, and wrap
 * the data with CHashObj along with a status code and message. The team-user lookup is the
 * exception: it goes through a shared DAL field and returns that result unwrapped. The commission
 * report maps the big/small type flag before querying, then flattens the result tables into a
 * dictionary of totals plus a typed list. Where a try block is present, errors are logged and
 * returned with an abnormal-termination message.
 */
using System;
using System.Collections.Generic;
using System.Data;


using RALMEVEL.HashObject;
using System.Data.SqlClient;
using Model.JsonClass;
using WLTGJ.DBUtility;
namespace BLL.Interface
{
    public partial class GetDispatchTeamUserBLL : BaseInterfaceBLL
    {
        /// <summary>
        /// Created once per instance; only GetDispatchTeamUserInfo uses it.
        /// </summary>
        DBUtility.PhoneInterface.GetDispatchTeamUserDAL dal = new DBUtility.PhoneInterface.GetDispatchTeamUserDAL();
        public GetDispatchTeamUserBLL()
        { }
        public HashObject GetDispatchTeamUserInfo(DispatchTeamUser model)
        {
            // The DAL's HashObject is returned exactly as produced, without passing through
            // CHashObj.
            return dal.GetDispatchTeamUserInfo(model);
        }
        /// <summary>
        /// 获取差异原因
        /// </summary>
        public HashObject GetDispatchStopReason(DispatchStopReason model)
        {
            // Both the interface creation and the query sit outside the try block, so any
            // exception they throw reaches the caller instead of the catch below.
            DBUtility.PhoneInterface.BasePhoneInterface tranSQL = CreateBasePhoneInterface(model.Cust_Code);
            System.Data.DataTable Table = tranSQL.GetDispatchStopReason(model);
            try
            {
                return CHashObj(M_Result_Info_Failure, HandleMsg(RE_OK), "", "", Table);
            }
            catch (Exception Err)
            {
                LogHelper.Error(ExceptionHanding(Err));
                return CHashObj(M_Result_Info_Failure, HandleMsg(RE_ERROR), "", HandleMsg(ERR_PGM_ABEND), Table);
            }
        }
        /// <summary>
        /// 提成占比报表
        /// </summary>
        public HashObject GetDispatchPercentageByEmployee(GetDispatchPercentageByEmployee model)
        {
            string bigSmailType = "";
            DBUtility.PhoneInterface.BasePhoneInterface tranSQL = CreateBasePhoneInterface(model.Cust_Code);
            // Only "1" maps to "A"; every other value, including null or empty, maps to "C".
            if (model.BigSmailType == "1")
            {
                bigSmailType = "A";
            }
            else
            {
                bigSmailType = "C";
            }
            // The model is modified in place, so the query and the caller both see the mapped
            // letter instead of the original flag.
            model.BigSmailType = bigSmailType;
            // The query returns an array of tables, and the code below reads them by position (0
            // to 4).
            DataTable[] ds = tranSQL.GetDispatchPercentageByEmployee(model);
            try
            {
                Dictionary<string, object> returnDic = new Dictionary<string, object>();
                List<TotalInfo> list = new List<TotalInfo>();
                HashObject hs = new HashObject();
                // At least five tables are needed because ds[4] is read; with fewer, the method
                // returns the zero placeholders.
                if (ds.Length > 4)
                {
                    // Only table 3's row count is checked. If table 0, 1 or 2 is empty, Rows[0]
                    // throws and the catch turns that into an error result.
                    if (ds[3].Rows.Count > 0)
                    {
                        JsonHelper json = new JsonHelper();
                        // Table 4 becomes the RangeData list of TotalInfo rows.
                        list = json.DataTableToList<TotalInfo>(ds[4]);

                        // Each scalar comes from the first row of its table and is stored as a
                        // string.
                        returnDic.Add("MainTitle", ds[0].Rows[0]["MainTitle"].ToString());
                        returnDic.Add("SumProceeds", ds[0].Rows[0]["SumProceeds"].ToString());
                        returnDic.Add("SumProceedsDispatch", ds[1].Rows[0]["SumProceedsDispatch"].ToString());
                        returnDic.Add("Wholesale", ds[2].Rows[0]["Wholesale"].ToString());
                        returnDic.Add("Field5", ds[2].Rows[0]["Field5"].ToString());
                        returnDic.Add("Field6", ds[2].Rows[0]["Field6"].ToString());
                        returnDic.Add("RangeData", list);
                    }
                    else
                    {
                        // The placeholders are the string "0", and RangeData is an empty DataTable
                        // rather than an empty list, so callers get a different type in this case.
                        returnDic.Add("MainTitle", "0");
                        returnDic.Add("SumProceeds", "0");
                        returnDic.Add("SumProceedsDispatch", "0");
                        returnDic.Add("Wholesale", "0");
                        returnDic.Add("Field5", "0");
                        returnDic.Add("Field6", "0");
                        returnDic.Add("RangeData", new DataTable());
                    }
                }
                else
                {
                    returnDic.Add("MainTitle", "0");
                    returnDic.Add("SumProceeds", "0");
                    returnDic.Add("SumProceedsDispatch", "0");
                    returnDic.Add("Wholesale", "0");
                    returnDic.Add("Field5", "0");
                    returnDic.Add("Field6", "0");
                    returnDic.Add("RangeData", new DataTable());
                }
                return CHashObj(M_Result_Info_Failure, HandleMsg(RE_OK), "", "", returnDic);
            }
            catch (Exception Err)
            {
                LogHelper.Error(ExceptionHanding(Err));
                // The error result carries the raw table array instead of the dictionary.
                return CHashObj(M_Result_Info_Failure, HandleMsg(RE_ERROR), "", HandleMsg(ERR_PGM_ABEND), ds);
            }
        }

        /// <summary>
        /// 提成占比报表明细
        /// </summary>
        public HashObject GetDispatchPercentageBillList(GetDispatchPercentageByEmployee model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface tranSQL = CreateBasePhoneInterface(model.Cust_Code);
            DataTable ds = tranSQL.GetDispatchPercentageBillList(model);
            try
            {
                return CHashObj(M_Result_Info_Failure, HandleMsg(RE_OK), "", "", ds);
            }
            catch (Exception Err)
            {
                LogHelper.Error(ExceptionHanding(Err));
                return CHashObj(M_Result_Info_Failure, HandleMsg(RE_ERROR), "", HandleMsg(ERR_PGM_ABEND), ds);
            }
        }
        public HashObject GetDispatchGiveBackGoodsReport(Model.JsonClass.GetDispatchGiveBackGoodsReportModel Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface tranSQL = CreateBasePhoneInterface(Model.Cust_Code);
            // Both tables are filled by the query through ref parameters.
            System.Data.DataTable returnTable = new DataTable();//回退单列表
            System.Data.DataTable returnSum = new DataTable();//回退单合计
            HashObject Ht = new HashObject();
            HashObject hs = tranSQL.GetDispatchGiveBackGoodsReport(Model, ref returnTable, ref returnSum);
            // Each table is trimmed by GetResultTable using a length derived from the decrypted
            // Coordinate.Head: minus 12 for the list and minus 13 for the totals. There is no try
            // block here, so failures propagate.
            Ht.Add(HandleMsg("记录集"), GetResultTable(returnTable, LengthHeng(DeCrypt(Model.Coordinate.Head)) - 12));
            Ht.Add(HandleMsg("MENU_ID"), GetResultTable(returnSum, LengthHeng(DeCrypt(Model.Coordinate.Head)) - 13));
            return CHashObj(M_Result_Info_Failure, HandleMsg(RE_OK), "", "", Ht);
        }
    }
}
