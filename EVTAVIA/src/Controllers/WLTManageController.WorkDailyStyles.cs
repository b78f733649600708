/*
 * Saves work-day styles and lists them. SubmitWorkDailyStyle URL-encodes the style name and stops
 * if another style already uses that name. For one Operate value it builds a batch for the
 * existing StyleID, covering the style, its fields and its users. Otherwise it inserts the style
 * at once, reads the new id back by name, and builds field and user inserts for that id.
 * GetDailyStyleTable pages the style list with optional name and login filters. SQL text comes
 * from numbered resource strings, with values escaped by QuoteSql.
 */
using System;
using DBUtility;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using ClassLibraryMD;

using System.Data;

using System.Data.OleDb;


using BLL;
using System.Data.SqlClient;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using Newtonsoft.Json;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 提交工日
        /// </summary>
        /// <param name="dailyStyle"></param>
        /// <returns></returns>
        public string SubmitWorkDailyStyle(WorkDailyStyle dailyStyle)
        {
            // Code 0 means nothing was saved. It becomes 1 only when the final batch changes rows,
            // and a null dailyStyle returns code 0 with no message.
            WebResResult dr = new WebResResult();
            dr.Code = 0;
            try
            {

                if (dailyStyle!=null)
                {
                    // The name is encoded before both the duplicate check and storage, so names
                    // are always compared in encoded form.
                    dailyStyle.Name = URLHelper.UrlEncode(dailyStyle.Name);

                    if (!string.IsNullOrEmpty(dailyStyle.Name))
                    {
                        // Counts styles with the same name; in the StyleID branch an extra
                        // condition built from StyleID is appended.
                        string checkSql = StringResources.GetErrorMessage(719260) + QuoteSql(dailyStyle.Name) + StringResources.GetErrorMessage(478576);
                        if (dailyStyle.Operate == StringResources.GetErrorMessage(76326))
                        {
                            checkSql = checkSql + StringResources.GetErrorMessage(719379) + QuoteSql(dailyStyle.StyleID) + StringResources.GetErrorMessage(71475);
                        }
                        string str = "";
                        // A count above zero returns right away with nothing written.
                        if ((int)DbHelper.GetInstance(DbConfig.Current, SessionHelper.GetDBName(this)).ExecuteScalar(checkSql) > 0)
                        {
                            dr.Msg = StringResources.GetErrorMessage(719410);
                            return Json.ReturnResult(dr);
                        }
                        if (dailyStyle.Operate == StringResources.GetErrorMessage(76326))
                        {
                            // Statements for this branch build up in str and run together in the
                            // single ExecuteNonQuery at the end.
                            str += string.Format(StringResources.GetErrorMessage(719423), QuoteSql(dailyStyle.Name), QuoteSql(dailyStyle.StyleID));
                            str += string.Format(StringResources.GetErrorMessage(719953), QuoteSql(dailyStyle.StyleID));
                            // If Field is null or deserializes to null, the loop throws and the
                            // catch returns that exception's message.
                            List<WorkDailyField> fields = JsonConvert.DeserializeObject<List<WorkDailyField>>(dailyStyle.Field);
                            foreach (var item in fields)
                            {
                                // Fields with an empty name are skipped.
                                if (!string.IsNullOrEmpty(item.FieldName))
                                {
                                    // The hint text is chosen from the field type, replacing
                                    // whatever the client sent.
                                    if (item.FieldType.ToString() == StringResources.GetErrorMessage(17627))
                                    {
                                        item.HintText = StringResources.GetErrorMessage(67145);
                                    }
                                    else
                                    {
                                        item.HintText = StringResources.GetErrorMessage(66866);
                                    }
                                    str += string.Format(StringResources.GetErrorMessage(720305),
                                          QuoteSql(dailyStyle.StyleID),
                                          QuoteSql(item.FieldName),
                                          QuoteSql(item.HintText),
                                          QuoteSql(item.DefaultValue),
                                          QuoteSql(item.Sort),
                                          QuoteSql(item.FieldType)
                                        );
                                }

                            }
                            // Users without a LoginID are skipped; the same null rule as Field
                            // applies to UserArray.
                            List<DailyStyleOfUser> user = JsonConvert.DeserializeObject<List<DailyStyleOfUser>>(dailyStyle.UserArray);
                            foreach (var item in user)
                            {
                                if (!string.IsNullOrEmpty(item.LoginID))
                                {
                                    str += string.Format(StringResources.GetErrorMessage(721209), QuoteSql(dailyStyle.StyleID), QuoteSql(item.UserName), QuoteSql(item.LoginID));
                                }
                            }
                        }
                        else
                        {
                            // A new style is inserted right away, apart from the final batch, so
                            // its id can be read back before the field and user rows are built.
                            str += string.Format(StringResources.GetErrorMessage(722339), QuoteSql(dailyStyle.Name), SessionHelper.GetUserID(this));
                            if (DbHelper.GetInstance(DbConfig.Current, SessionHelper.GetDBName(this)).ExecuteNonQuery(str) > 0)
                            {
                                // The lookup uses the encoded name, which the duplicate check
                                // keeps unique.
                                string querySql = StringResources.GetErrorMessage(723361) + QuoteSql(dailyStyle.Name) + StringResources.GetErrorMessage(515038);
                                DataTable table = DbHelper.GetInstance(DbConfig.Current, SessionHelper.GetDBName(this)).Query(querySql).Tables[0];
                                if (table.Rows.Count > 0)
                                {
                                    // The id comes from the first matching row and is placed in
                                    // the statements without QuoteSql.
                                    string styleID = table.Rows[0][StringResources.GetErrorMessage(705636)].ToString();
                                    // str is cleared so the final batch holds only field and user
                                    // inserts, not the style insert already run.
                                    str = "";
                                    List<WorkDailyField> fields = JsonConvert.DeserializeObject<List<WorkDailyField>>(dailyStyle.Field);
                                    foreach (var item in fields)
                                    {
                                        if (!string.IsNullOrEmpty(item.FieldName))
                                        {
                                            if (item.FieldType.ToString() == StringResources.GetErrorMessage(17627))
                                            {
                                                item.HintText = StringResources.GetErrorMessage(67145);
                                            }
                                            else
                                            {
                                                item.HintText = StringResources.GetErrorMessage(66866);
                                            }
                                            str += string.Format(StringResources.GetErrorMessage(720305),
                                                  styleID,
                                                  QuoteSql(item.FieldName),
                                                  QuoteSql(item.HintText),
                                                  QuoteSql(item.DefaultValue),
                                                  QuoteSql(item.Sort),
                                                  QuoteSql(item.FieldType)
                                                );
                                        }
                                    }
                                    List<DailyStyleOfUser> user = JsonConvert.DeserializeObject<List<DailyStyleOfUser>>(dailyStyle.UserArray);
                                    foreach (var item in user)
                                    {
                                        if (!string.IsNullOrEmpty(item.LoginID))
                                        {
                                            str += string.Format(StringResources.GetErrorMessage(721209), styleID, QuoteSql(item.UserName), QuoteSql(item.LoginID));
                                        }
                                    }
                                }
                            }
                        }
                        // One call runs every built statement; success is reported only when it
                        // affects at least one row.
                        if (DbHelper.GetInstance(DbConfig.Current, SessionHelper.GetDBName(this)).ExecuteNonQuery(str) > 0)
                        {
                            dr.Code = 1;
                            dr.Msg = "提交成功！";
                        }
                       
                    }
                    else
                    {
                        // Sent when the name is empty after encoding.
                        dr.Msg = "选择要提交的用户！";
                       
                    }
                }
                return Json.ReturnResult(dr);
             
            }
            catch (Exception e)
            {
                // Only the message is set, so the code stays 0.
                dr.Msg = e.Message;
                return Json.ReturnResult(dr);
            }

        }

        /// <summary>
        /// 工日类型列表
        /// </summary>
        /// <returns></returns>
        public string GetDailyStyleTable(string styleName,string loginID, int page, int pageSize)
        {
            var whereString = "";
            // Encoded the same way as when stored, so the LIKE compares encoded text.
            styleName = URLHelper.UrlEncode(styleName);
            if (!string.IsNullOrEmpty(styleName))
            {
                // Each filter starts with " and " and is appended to the resource statement text.
                whereString += $" and A.WorkName like '%{ QuoteSql(styleName) }%'";
            }
            if (!string.IsNullOrEmpty(loginID))
            {
                whereString += $" and B.EmployeeID = '{ QuoteSql(loginID) }' ";
            }
            string sql2 = string.Format(StringResources.GetErrorMessage(724665), whereString);
            // {0} is the filter, {1} the page size and {2} the rows to skip: page 3 with pageSize
            // 10 skips 20 and returns 10.
            string sql1 = string.Format(StringResources.GetErrorMessage(725063), whereString, pageSize, (page - 1) * pageSize);
            DataTable dt = DbHelper.GetInstance(DbConfig.Current, SessionHelper.GetDBName(this)).Query(sql1).Tables[0];
            // The count uses the same filter, so the grid total matches the listed rows.
            return Json.ReturnResult(new WebResResult(DataTableToGridJsonString(dt, (int)DbHelper.GetInstance(DbConfig.Current, SessionHelper.GetDBName(this)).ExecuteScalar(sql2))));
        }

        private static string QuoteSql(object value)
        {
            // Null stays null, which string.Format turns into empty text. Other values are turned
            // into text with quotes doubled, so O'Brien becomes O''Brien.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}
