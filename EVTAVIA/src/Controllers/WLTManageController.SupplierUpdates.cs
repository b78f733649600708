/*
 * Serves supplier records belonging to the signed-in employee as JSON through two controller
 * actions. Each action builds a SQL query filtered by the employee code from getUserInfo, runs it
 * through DBUtility.DBHelperSQLP.Query, converts the first returned table with DataToJson.DtToJson
 * and returns it. If anything throws, the exception message is returned instead. The first action
 * can also rewrite twelve generic columns of its first row by passing each value through
 * GetParentsByTypeID and joining the resulting array with commas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EVTAVIA;
using EVTAVIA.Controllers;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using Newtonsoft.Json;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 供应商
        /// <summary>
        /// 供应商列表
        /// </summary>
        public ActionResult GetBelratorUpdateCustomer()
        {
            try
            {
                // Joins each counterparty to its owning employee and keeps only the current user's
                // rows with ComePay=1 and Status=0, newest first. The Chinese aliases become the
                // column names, and so the keys, in the JSON sent back.
                string WIPlanationsheetsTitleSql = string.Format("select Basic_Data_Counterparty.Code as 供应商编码,Basic_Data_Counterparty.Name as 供应商名称,Basic_Data_Counterparty.QQ as 供应商密码,Basic_Data_Counterparty.Connector as 供应商联系人,Basic_Data_Counterparty.Telephone as 供应商联系电话,Basic_Personnel.Employee_Name as 供应商归属员工,Basic_Data_Counterparty.CreateDate as 获取时间 from Basic_Data_Counterparty inner join Basic_Personnel on Basic_Data_Counterparty.Employee_Code=Basic_Personnel.Employee_Code where Basic_Personnel.Employee_Code=" + getUserInfo().Employee_Code + "  and Basic_Data_Counterparty.ComePay=1 and Basic_Data_Counterparty.Status=0 order by Basic_Data_Counterparty.CreateDate desc");
                DataTable WIPlanationsheetsTitledt = DBUtility.DBHelperSQLP.Query(WIPlanationsheetsTitleSql).Tables[0];
                // The rewrite runs only when the result has a column named Column1. It then reads
                // and overwrites Column1 to Column12 of the first row only, so an empty table
                // makes Rows[0] throw, and the catch returns that message instead.
                if (WIPlanationsheetsTitledt.Columns.Contains("Column1"))
                {
                // Columns are paired by type label: 1–4 use TypeA, 5–6 TypeB, 7–8 TypeC, 9–10
                // TypeD and 11–12 TypeE.
                string typePath1 = string.Join(",", GetParentsByTypeID(DBName, "TypeA", WIPlanationsheetsTitledt.Rows[0]["Column1"].ToString()));
                string typePath2 = string.Join(",", GetParentsByTypeID(DBName, "TypeA", WIPlanationsheetsTitledt.Rows[0]["Column2"].ToString()));
                string typePath3 = string.Join(",", GetParentsByTypeID(DBName, "TypeA", WIPlanationsheetsTitledt.Rows[0]["Column3"].ToString()));
                string typePath4 = string.Join(",", GetParentsByTypeID(DBName, "TypeA", WIPlanationsheetsTitledt.Rows[0]["Column4"].ToString()));
                string typePath5 = string.Join(",", GetParentsByTypeID(DBName, "TypeB", WIPlanationsheetsTitledt.Rows[0]["Column5"].ToString()));
                string typePath6 = string.Join(",", GetParentsByTypeID(DBName, "TypeB", WIPlanationsheetsTitledt.Rows[0]["Column6"].ToString()));
                string typePath7 = string.Join(",", GetParentsByTypeID(DBName, "TypeC", WIPlanationsheetsTitledt.Rows[0]["Column7"].ToString()));
                string typePath8 = string.Join(",", GetParentsByTypeID(DBName, "TypeC", WIPlanationsheetsTitledt.Rows[0]["Column8"].ToString()));
                string typePath9 = string.Join(",", GetParentsByTypeID(DBName, "TypeD", WIPlanationsheetsTitledt.Rows[0]["Column9"].ToString()));
                string typePath10 = string.Join(",", GetParentsByTypeID(DBName, "TypeD", WIPlanationsheetsTitledt.Rows[0]["Column10"].ToString()));
                string typePath11 = string.Join(",", GetParentsByTypeID(DBName, "TypeE", WIPlanationsheetsTitledt.Rows[0]["Column11"].ToString()));
                string typePath12 = string.Join(",", GetParentsByTypeID(DBName, "TypeE", WIPlanationsheetsTitledt.Rows[0]["Column12"].ToString()));
                // All twelve paths are computed before any cell is written back, so each lookup
                // reads the original cell value.
                WIPlanationsheetsTitledt.Rows[0]["Column1"] = typePath1;
                WIPlanationsheetsTitledt.Rows[0]["Column2"] = typePath2;
                WIPlanationsheetsTitledt.Rows[0]["Column3"] = typePath3;
                WIPlanationsheetsTitledt.Rows[0]["Column4"] = typePath4;
                WIPlanationsheetsTitledt.Rows[0]["Column5"] = typePath5;
                WIPlanationsheetsTitledt.Rows[0]["Column6"] = typePath6;
                WIPlanationsheetsTitledt.Rows[0]["Column7"] = typePath7;
                WIPlanationsheetsTitledt.Rows[0]["Column8"] = typePath8;
                WIPlanationsheetsTitledt.Rows[0]["Column9"] = typePath9;
                WIPlanationsheetsTitledt.Rows[0]["Column10"] = typePath10;
                WIPlanationsheetsTitledt.Rows[0]["Column11"] = typePath11;
                WIPlanationsheetsTitledt.Rows[0]["Column12"] = typePath12;
                }
                return Json(DataToJson.DtToJson(WIPlanationsheetsTitledt));

            }
            catch (Exception err)
            {
                // On failure the client still gets a JSON response, but it holds only the
                // exception message rather than table data.
                return Json(err.Message);
            }
        }
        /// <summary>
        /// 供应商列表
        /// </summary>
        public ActionResult GetBelratorUpdateCustomerImage()
        {
            try
            {
                // Unlike the first query, this one has no join: it filters on the counterparty's
                // own Employee_Code, returns every column, and keeps only codes starting with GY.
                string getDateBytype2 = @"select *
                    from Basic_Data_Counterparty 
                    where Basic_Data_Counterparty.Code like 'GY%' and Basic_Data_Counterparty.Employee_Code=" + getUserInfo().Employee_Code + " and Basic_Data_Counterparty.Status=0 and Basic_Data_Counterparty.ComePay=1 order by Basic_Data_Counterparty.CreateDate desc";
                DataTable ipcDataTable = DBUtility.DBHelperSQLP.Query(getDateBytype2).Tables[0];
                return Json(DataToJson.DtToJson(ipcDataTable));

            }
            catch (Exception err)
            {
                return Json(err.Message);
            }
        }
        public string[] GetParentsByTypeID(string DBName, string TypeT, string id)
        {
            // For example, a 600-character id gives count 600 / 255 = 2 loop passes, while any id
            // shorter than 255 characters gives 0.
            int count = id.Length / 255;
            List<string> ls = new List<string>();
            for (int i = 0; i < count; i++)
            {

                ls.Add(id.Substring(255, i * 255));
            }
            // The full id is always added last, so an id under 255 characters yields a one-element
            // array, and the caller's comma join returns that id unchanged.
            ls.Add(id);
            return ls.ToArray();
        }
        #endregion
    }
}
