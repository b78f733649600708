/*
 * Saves a completed pick for the 灌统 flow. It formats three kinds of statement from resource
 * templates: one header statement, one statement per cause row and one per child row. All of them
 * are handed as one list to ExecuteTransaction on the database chosen by Model.DBCODE. Every
 * argument passes through FormatSql, which doubles single quotes in strings before string.Format
 * fills the template. An empty warehouse, bill type and four child fields are replaced with the
 * placeholder 空, and these replacements are written back into the caller's model objects. The
 * transaction's result becomes the returned integer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model.JsonClass;
using System.Web;
using DBUtility.PhoneInterface;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Security.Principal;
using Holders;
namespace DBUtility.PhoneInterface
{
    public partial class SubMitPickCompletionDAL
    {
        #region 拣货完成
        /// <summary>
        /// 灌统一拣货完成
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        /// 2019年5月23日15:17:55
        public int SubmitPickBillDataGM(SubmitPickBillDataByGraspGM Model)
        {
            BillIndexPick Bill = Model.BillIndex;
            Bill.WH = string.IsNullOrEmpty(Bill.WH) ? "空" : Bill.WH;
            Bill.BILLTYPE = string.IsNullOrEmpty(Bill.BILLTYPE) ? "空" : Bill.BILLTYPE;//二级billtype

            // Slot order must match placeholders {0} to {18} of template 9115315. Slot 3 takes the
            // request's BILLTYPE, while slot 12 takes the bill index's own BILLTYPE after its
            // default has been applied.
            object[] billArgs = new object[19];
            billArgs[0] = Bill.HOUMABILL;
            billArgs[1] = Bill.BILLSTATUS;
            billArgs[2] = Bill.WLGSNO;
            billArgs[3] = Model.BILLTYPE;
            billArgs[4] = Model.YONGHUCODE;
            billArgs[5] = "灌统";
            billArgs[6] = Bill.WLGSMC;
            billArgs[7] = Bill.FHRQ_STR;
            billArgs[8] = Bill.SHR;
            billArgs[9] = Bill.SHRDZ;
            billArgs[10] = Bill.SHR1;
            billArgs[11] = Bill.SHRDH;
            billArgs[12] = Bill.BILLTYPE;
            billArgs[13] = Bill.WH;
            billArgs[14] = Bill.C2;
            billArgs[15] = Bill.BILLTYPE1;
            billArgs[16] = Bill.C3;
            billArgs[17] = Bill.C4;
            billArgs[18] = Bill.C5;
            string sql = FormatSql(StringResources.GetString(9115315), billArgs);

            string sql1 = "";
            // Each cause row appends one formatted statement to sql1. With no cause rows, sql1
            // stays empty but is still sent as the second entry of the list.
            for (int m = 0; m < Model.CauseData.Count; m++)
            {
                object[] causeArgs = new object[7];
                causeArgs[0] = Bill.HOUMABILL;
                causeArgs[1] = Model.CauseData[m].CAUSESNO;
                causeArgs[2] = Model.CauseData[m].DAYBILLNO;
                causeArgs[3] = Model.CauseData[m].OUTBILLNO;
                causeArgs[4] = Model.CauseData[m].COMMODITYCODE;
                causeArgs[5] = Model.CauseData[m].SUPORGNO;
                causeArgs[6] = Model.CauseData[m].QUANTITY;
                sql1 = sql1 + FormatSql(StringResources.GetString(9121165), causeArgs);
            }

            string sql2 = "";
            for (int n = 0; n < Model.ChildData.Count; n++)
            {
                // Defaults are applied before the row array is built, so slots 11, 12, 13 and 17
                // never carry an empty value.
                Model.ChildData[n].SNO = string.IsNullOrEmpty(Model.ChildData[n].SNO) ? "空" : Model.ChildData[n].SNO;
                Model.ChildData[n].PALLETID = string.IsNullOrEmpty(Model.ChildData[n].PALLETID) ? "空" : Model.ChildData[n].PALLETID;//托盘号
                Model.ChildData[n].CASEID = string.IsNullOrEmpty(Model.ChildData[n].CASEID) ? "空" : Model.ChildData[n].CASEID;//箱号
                Model.ChildData[n].SEQNO = string.IsNullOrEmpty(Model.ChildData[n].SEQNO) ? "空" : Model.ChildData[n].SEQNO;

                object[] rowArgs = new object[22];
                rowArgs[0] = Bill.HOUMABILL;
                rowArgs[1] = Model.ChildData[n].WLNO;
                rowArgs[2] = Model.ChildData[n].ORGNO;
                rowArgs[3] = Model.ChildData[n].CAUSESNO;
                rowArgs[4] = Model.ChildData[n].DAYBILLNO;
                rowArgs[5] = Model.ChildData[n].OUTBILLNO;
                rowArgs[6] = Model.ChildData[n].COMMODITYCODE;
                rowArgs[7] = Model.ChildData[n].SUPORGNO;
                rowArgs[8] = Model.ChildData[n].OUTBIN;
                rowArgs[9] = Model.ChildData[n].QUANTITY;
                rowArgs[10] = Model.ChildData[n].HOUSE;
                rowArgs[11] = Model.ChildData[n].SNO;
                rowArgs[12] = Model.ChildData[n].PALLETID;
                rowArgs[13] = Model.ChildData[n].CASEID;
                rowArgs[14] = Model.ChildData[n].LOT;//批号
                rowArgs[15] = Model.ChildData[n].EXPDATE;//到期日
                rowArgs[16] = Model.ChildData[n].FROMCONTAINER;//容器号
                rowArgs[17] = Model.ChildData[n].SEQNO;
                rowArgs[18] = Model.ChildData[n].PARTITION;
                rowArgs[19] = Model.ChildData[n].STOCKTYPE;
                rowArgs[20] = Model.ChildData[n].COMPANY;
                rowArgs[21] = Model.ChildData[n].ORDERLOT;//单据批号
                // Child statements are concatenated into one string. For example, three child rows
                // give three statements in sql2.
                sql2 = sql2 + FormatSql(StringResources.GetString(9123257), rowArgs);
            }

            List<string> sqlList = new List<string>();
            sqlList.Add(sql);
            sqlList.Add(sql1);
            sqlList.Add(sql2);
            // The list is passed in header, causes, children order.
            object result = SqlHelper.GetConnection().GetDatabase(Model.DBCODE).ExecuteTransaction(sqlList);
            // A DBNull result maps to the fixed code 20001. Any other value, null included, goes
            // through Convert.ToInt32, which gives 0 for null.
            if (result == DBNull.Value)
            {
                return 20001;
            }
            else
            {
                return Convert.ToInt32(result);
            }
        }

        /// <summary>
        /// Escapes only string arguments, in place in the given array: it's becomes it''s. Numbers,
        /// dates and nulls pass through unchanged, and string.Format prints null as empty text.
        /// </summary>
        private static string FormatSql(string format, object[] args)
        {
            for (int k = 0; k < args.Length; k++)
            {
                string text = args[k] as string;
                if (text != null)
                {
                    args[k] = text.Replace("'", "''");
                }
            }
            return string.Format(format, args);
        }

        #endregion
    }
}
