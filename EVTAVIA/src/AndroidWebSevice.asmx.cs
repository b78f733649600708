/*
 * Part of an ASMX web service class that holds shared helpers and one bill audit step. FilterVal
 * strips a fixed set of characters from a string and doubles backslashes. GetMath normalises a
 * number string, ToDataTable turns a list of objects into a DataTable, and WriteLog appends a
 * timestamped line to a daily text file. Bill_Index_Audit first records the executive fee and only
 * then queries the audit result, returning messages through its ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using BLL.Interface;
using Model;
using BLL;
using System.Text;
using System.IO;
using System.Data;
using System.Collections;
using System.Reflection;
using Utility;
using Model.JsonClass;
using Newtonsoft.Json;
using System.Transactions;
using System.Web.Script.Serialization;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        public AndroidWebSevice()
        {
        }
        
        private string FilterVal(string Val)
        {
            // Null and empty input both yield an empty string, so callers never get null back.
            if (Val == null)
                return "";
            if (Val.Equals(""))
                return "";

            string strVal = Val;

            strVal = strVal.Replace("'", "");
            strVal = strVal.Replace("%", "");
            // Each single backslash becomes two, so "a\b" turns into "a\\b"; the characters
            // removed after this step never reintroduce a backslash.
            strVal = strVal.Replace(@"\", "\\\\");
            strVal = strVal.Replace(@"delete", @"delete");
            strVal = strVal.Replace(@"update", @"update");
            strVal = strVal.Replace(@"insert", @"insert");
            strVal = strVal.Replace(@"select", @"select");
            strVal = strVal.Replace(@"#", "");
            strVal = strVal.Replace(@"/", "");
            strVal = strVal.Replace(@"<", "");
            strVal = strVal.Replace(@">", "");
            strVal = strVal.Replace(@"[", "");
            strVal = strVal.Replace(@"]", "");
            strVal = strVal.Replace(@"(", "");
            strVal = strVal.Replace(@")", "");
            strVal = strVal.Replace(@"{", "");
            strVal = strVal.Replace(@"}", "");

            return strVal;
        }
        #region 公共方法

        /// <summary>
        /// 用于解决除不尽的特殊情况
        /// </summary>
        /// <param name="m">除数</param>
        public static string GetMath(string m)
        {
            // Null or empty input returns the fixed text "0.00" without parsing.
            if (string.IsNullOrEmpty(m))
            {
                return "0.00";
            }
            else if (m.ToCharArray().Contains('.') == false)
            {
                // A string without a dot, such as "12", is returned unchanged and is never parsed.
                return m;
            }
            else
            {
                // Only dotted strings are parsed, so text like "1.2x" throws here from
                // Convert.ToDecimal before any rounding.
                decimal num = Convert.ToDecimal(m);
                return MathRound(ref num);
            }
        }

        /// <summary>
        /// 将泛型集合类转换成DataTable
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns>数据集(表)</returns>
        public static System.Data.DataTable ToDataTable(IList list)
        {
            System.Data.DataTable result = new System.Data.DataTable();
            // An empty list returns a table with no columns and no rows.
            if (list.Count > 0)
            {
                // Columns come from the public properties of the first item's type, so every later
                // item is read with those same property objects.
                PropertyInfo[] propertys = list[0].GetType().GetProperties();
                foreach (PropertyInfo pi in propertys)
                {
                    result.Columns.Add(pi.Name, pi.PropertyType);
                }

                for (int i = 0; i < list.Count; i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in propertys)
                    {
                        object obj = pi.GetValue(list[i], null);
                        tempList.Add(obj);
                    }
                    object[] array = tempList.ToArray();
                    // Passing true accepts the changes, so loaded rows are left in the Unchanged
                    // state rather than Added.
                    result.LoadDataRow(array, true);
                }
            }
            return result;
        }
        #endregion


        private void WriteLog(bool firstflag, string content)
        {
            // Throws if the LogPath app setting is missing, because ToString is called on the
            // lookup result.
            string sLogPath = System.Configuration.ConfigurationManager.AppSettings["LogPath"].ToString();
            DateTime nowTime = System.DateTime.Now;
            // One file per day, such as tongbu_20240105.txt for that day's entries.
            string strFileName = sLogPath + "\\tongbu_" + nowTime.ToString("yyyyMMdd") + ".txt";
            //日志内容设置
            StringBuilder sb = new StringBuilder();
            sb.Append(nowTime.ToString("yyyy-MM-dd HH:mm:ss") + "   ");
            sb.Append(content);
            //写入日志
            StreamWriter sw;
            // When firstflag is true, today's file is recreated and its earlier lines are lost;
            // otherwise the line is appended.
            if (firstflag)
            {
                sw = File.CreateText(strFileName);
            }
            else
            {
                sw = File.AppendText(strFileName);
            }
            sw.WriteLine(sb.ToString());
            sw.Flush();
            sw.Close();
        }

        private bool Bill_Index_Audit(Model.JsonClass.RootObject back, ref string Msg, ref string Error)
        {
            bool flag = true;
            BLL.Interface.SubmitBill bllSubmitBill = new BLL.Interface.SubmitBill();
            BLL.Interface.GetApproved GApproved = new BLL.Interface.GetApproved();
            // The fee is written before the audit query, and the account label depends on
            // IsCompany; if this write fails, the method returns false and leaves Msg and Error
            // untouched.
            flag = GApproved.WriteExecutiveFee(back.data.Total_fees, back.data.Total_others, back.data.IsCompany ? "公司账户" : "个人账户");
            if (flag)
            {
                DataTable dt = bllSubmitBill.GetBillforAudit(back.data.Total_fees, back.data.TaskId, back.data.Total_others, Configs.DepatDefaultType, back.data.Current_user);
                if (Convert.ToInt32(dt.Rows.Count) > 0)
                {
                    // A State of 0 in the first row means the audit succeeded, and both messages
                    // are set to the success text.
                    if (Utility.Common.ObjToInt(dt.Rows[0]["State"].ToString()) == 0)
                    {
                        if (flag)
                        {
                            flag = true;
                            Msg = Configs.BillOperationSuccess;
                            Error = Configs.BillOperationSuccess;
                        }
                    }
                    else
                    {
                        // For a non-zero State, Msg holds the generic hint for code 70113 while
                        // Error carries the row's own Description.
                        Msg = GetOperationBack.GetBillHint("70113");
                        Error = dt.Rows[0]["Description"].ToString();
                    }
                }
                else
                {
                    // No rows back from the audit query gives the same hint in both Msg and Error.
                    Msg = GetOperationBack.GetBillHint("70113");
                    Error = Msg;
                }
            }
            return flag;
        }
    }
}
