/*
 * Saves a WLT period in one of two modes, picked by type: "Edit" or "Save". Each mode first looks
 * up quote rows whose start date falls in a month and year taken from the request dates. For each
 * row it checks whether the row's edit records have partner-unit links, and whether the row's
 * organization is among the entries held in session "WLT_comid". If both checks hit, it answers
 * "selack" and saves nothing. Otherwise "Edit" builds a new WLT bill number and calls
 * SaveWLTPeriod, while "Save" calls AddWLTPeriod with billNid; both then call ResetComnId.
 */
using System;
using System.Collections.Generic;
using Model;
using DBUtility;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using BLL;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// Returns plain text: "selack" when the conflict check hits, otherwise the success or
        /// failure message from the save. Any type other than "Edit" or "Save" gets the failure
        /// message.
        /// </summary>
        public ActionResult SavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string type)
        {
            if (type == "Edit")
            {
                string sql = @"
                    SELECT *
                      FROM 工料机报价记录
                     WHERE  验总方法 <> '{0}'  AND  MONTH(开始日期) = MONTH('{1}') AND  
                            YEAR(开始日期) = YEAR('{2}')
                    ";
                // string.Format fills {0}, {1} and {2} in argument order. So 验总方法 is compared with
                // pmStartDate, the month comes from pmEndDate and the year from strdatename. Each
                // value is quote-escaped first.
                sql = string.Format(sql, EscapeSqlLiteral(pmStartDate), EscapeSqlLiteral(pmEndDate), EscapeSqlLiteral(strdatename), EscapeSqlLiteral(enddatename));
                DataTable dttemp = dbo.BuildDBC(this).Query(sql).Tables[0];
                // isdefault and iscopy gather results across all matching rows. They are never
                // reset per row, so a different row may set each one.
                bool isdefault = false;
                bool iscopy = false;
                // The session entries are read as a dynamic JSON array; each entry must expose a
                // "机构编号" value for the comparison further down.
                dynamic bfullid = JArray.FromObject(this.Session["WLT_comid"]);

                if (dttemp.Rows.Count > 0)
                {
                    foreach (DataRow item in dttemp.Rows)
                    {
                        DbHelperSQL dbt = dbo.BuildDBC(this);
                        string querysql = "SELECT *  FROM 工料机报价编辑记录 WHERE 制定事务机构编号 = '";
                        // Fetches every edit record filed under this row's 制定事务机构编号.
                        DataTable dttem = dbt.Query(querysql + EscapeSqlLiteral(Convert.ToString(item["制定事务机构编号"])) + "'").Tables[0];

                        DataTable dttem2;
                        // The enumerator is walked by hand, with a disposal step in finally that
                        // runs only when it implements IDisposable, the same shape a foreach loop
                        // produces.
                        IEnumerator enr = dttem.Rows.GetEnumerator();
                        try
                        {
                            while (enr.MoveNext())
                            {
                                DataRow dr = (DataRow)enr.Current;
                                DBUtility.DbHelperSQL dbc = dbo.BuildDBC(this);
                                string[] wheres = new string[5];
                                wheres[0] = "SELECT * FROM 合作单位常量表 WHERE 本单位编号 = '";
                                wheres[1] = EscapeSqlLiteral(Convert.ToString(item["制定事务机构编号"]));
                                wheres[2] = "' AND 来往单位编号 = '";
                                wheres[3] = EscapeSqlLiteral(Convert.ToString(dr["机构编号"]));
                                wheres[4] = "'";
                                // One matching pair of the row's organization (本单位编号) and the edit
                                // record's 机构编号 (来往单位编号) is enough to set isdefault.
                                int count = dbc.Query(string.Concat(wheres)).Tables[0].Rows.Count;
                                if (count > 0)
                                {
                                    isdefault = true;
                                }
                            }

                        }
                        finally
                        {
                            IDisposable disposable = enr as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        DbHelperSQL dborg = dbo.BuildDBC(this);
                        string orgsql = "SELECT * FROM 组织机构 WHERE 机构编号 = '";
                        // Loads the organization row for the same 制定事务机构编号, so it can be matched
                        // against the session entries.
                        dttem2 = dborg.Query(orgsql + EscapeSqlLiteral(Convert.ToString(item["制定事务机构编号"])) + "'").Tables[0];
                        foreach (DataRow org in dttem2.Rows)
                        {
                            for (int idx = 0; idx < bfullid.Count; idx++)
                            {
                                // Compares as strings; any single match among the session entries
                                // sets iscopy.
                                if (bfullid[idx]["机构编号"].Value == org["机构编号"].ToString())
                                {
                                    iscopy = true;
                                }
                            }
                        }
                    }
                    // Both flags must be true to block the save; if either stays false, the code
                    // goes on to number and save.
                    if (isdefault && iscopy)
                        return Content("selack");
                }
                string errorinfo = string.Empty;
                DataTable dtnum = BLL.cbper2.GetMaxWLTNumber(dbo.GetUser(this), "WLT", this.ControllerContext);
                string billnum;
                // An empty table, or a blank first cell, falls through to the date-only fallback.
                if (dtnum.Rows.Count > 0 && dtnum.Rows[0][0].ToString() != "")
                {
                    // Substring(0) returns the whole string, so billnum is the stored maximum
                    // number unchanged.
                    billnum = dtnum.Rows[0][0].ToString().Substring(0);
                }
                else
                {
                    DateTime now = DateTime.Now;
                    // This fallback holds no "WLT", so newnum keeps today's first serial below.
                    billnum = now.ToString("yyyy-MM-dd");
                }
                // The default is today's date followed by serial 0001. It is used when there is no
                // earlier number or when the earlier number is from another day.
                string newnum = DateTime.Now.ToString("yyyyMMdd") + "0001";
                if (billnum.Contains("WLT"))
                {
                    // Expects the layout "WLT" + 8-digit date + serial. Characters 3 to 10 are the
                    // date and everything after them is the serial.
                    string datepart = billnum.Substring(3, 8);
                    int serial = Convert.ToInt32(billnum.Substring(11));
                    // If the maximum is from today and ends in serial 0007, newnum becomes today's
                    // date plus 0008. The format "0000" pads but does not cap the serial, so 9999
                    // becomes 10000, which is five digits.
                    if (datepart == DateTime.Now.ToString("yyyyMMdd"))
                    {
                        serial += 1;
                        newnum = datepart + serial.ToString("0000");
                    }
                }
                // errorinfo always becomes "WLT" plus a dated serial. It is passed to the save as
                // the number.
                errorinfo = "WLT" + newnum;
                // Passes the generated number in the bill-number argument position, with the
                // session organization list as the last argument.
                bool re = BLL.cbper2.SaveWLTPeriod(dbo.GetUser(this), check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, errorinfo, billnumberId, dbo.GetComId(this), this.ControllerContext, "WLTPeriod", dbo.GetUserName(this), this.Session["WLT_comid"]);
                // Runs whether the save succeeded or failed, before the result text is built.
                BLL.con.ResetComnId(this, billnumberId, "WLTPeriod");
                return Content(re ? "发布成功!" : "指定事务失败");
            }
            else if (type == "Save")
            {
                string sql = @"
                    SELECT *
                      FROM 工料机报价 
                     WHERE  
                            MONTH(开始日期) = MONTH('{0}') AND  
                            YEAR(开始日期) = YEAR('{1}')
                    ";
                // Only {0} and {1} appear in this template. So the month comes from pmStartDate
                // and the year from pmEndDate, read from the 工料机报价 table.
                sql = string.Format(sql, EscapeSqlLiteral(pmStartDate), EscapeSqlLiteral(pmEndDate), EscapeSqlLiteral(strdatename), EscapeSqlLiteral(enddatename), EscapeSqlLiteral(billnumberId));
                DataTable dttemp = dbo.BuildDBC(this).Query(sql).Tables[0];
                bool isdefault = false;
                bool iscopy = false;
                dynamic bfullid = JArray.FromObject(this.Session["WLT_comid"]);

                if (dttemp.Rows.Count > 0)
                {
                    foreach (DataRow item in dttemp.Rows)
                    {
                        DbHelperSQL dbt = dbo.BuildDBC(this);
                        string querysql = "SELECT *  FROM 工料机报价编辑记录 WHERE 制定事务机构编号 = '";
                        DataTable dttem = dbt.Query(querysql + EscapeSqlLiteral(Convert.ToString(item["制定事务机构编号"])) + "'").Tables[0];

                        DataTable dttem2;
                        IEnumerator enr = dttem.Rows.GetEnumerator();
                        try
                        {
                            while (enr.MoveNext())
                            {
                                DataRow dr = (DataRow)enr.Current;
                                DBUtility.DbHelperSQL dbc = dbo.BuildDBC(this);
                                string[] wheres = new string[5];
                                wheres[0] = "SELECT * FROM 合作单位常量表 WHERE 本单位编号 = '";
                                wheres[1] = EscapeSqlLiteral(Convert.ToString(item["制定事务机构编号"]));
                                wheres[2] = "' AND 来往单位编号 = '";
                                wheres[3] = EscapeSqlLiteral(Convert.ToString(dr["机构编号"]));
                                wheres[4] = "'";
                                int count = dbc.Query(string.Concat(wheres)).Tables[0].Rows.Count;
                                if (count > 0)
                                {
                                    isdefault = true;
                                }
                            }

                        }
                        finally
                        {
                            IDisposable disposable = enr as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        DbHelperSQL dborg = dbo.BuildDBC(this);
                        string orgsql = "SELECT * FROM 组织机构 WHERE 机构编号 = '";
                        dttem2 = dborg.Query(orgsql + EscapeSqlLiteral(Convert.ToString(item["制定事务机构编号"])) + "'").Tables[0];
                        foreach (DataRow org in dttem2.Rows)
                        {
                            for (int idx = 0; idx < bfullid.Count; idx++)
                            {
                                if (bfullid[idx]["机构编号"].Value == org["机构编号"].ToString())
                                {
                                    iscopy = true;
                                }
                            }
                        }
                    }
                    // Uses the same two-flag check as the Edit branch.
                    if (isdefault && iscopy)
                        return Content("selack");
                }
                // Unlike Edit, this branch does not generate a number; it passes billNid through
                // as given.
                bool re = BLL.cbper2.AddWLTPeriod(dbo.GetUser(this), check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, dbo.GetComId(this), this.ControllerContext, "WLTPeriod", dbo.GetUserName(this), this.Session["WLT_comid"]);
                BLL.con.ResetComnId(this, billnumberId, "WLTPeriod");
                return Content(re ? "发布成功!" : "指定事务失败");
            }
            else
            {
                return Content("指定事务失败");
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal. Null stays
        /// null, and string.Concat and string.Format then splice it in as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
