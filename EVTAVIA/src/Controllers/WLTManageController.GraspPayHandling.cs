/*
 * Actions that read and update GraspPay and PayAccount records in MySQL, each returning a
 * WebResResult serialized with JsonByODEntity. Every action starts with bSuccess false and sets it
 * true only on its success path. Exceptions are caught and reported in the result instead of
 * propagating. Request strings are placed into SQL literals after backslashes and single quotes
 * are doubled. GetSomeOneGraspPayInfo adds account names to each GraspPay row,
 * BoolTransactionRecord reports whether any transaction exists for an account, and HandleGraspPay
 * sets an account's GraspStatus.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Web.Security;
using System.Net.Mail;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 代抢操作

        /// <summary>
        /// 查询一个用户需要代抢项目信息
        /// </summary>
        /// <param name="SysID"></param>
        /// <returns></returns>
        public string GetSomeOneGraspPayInfo(string SysID)
        {
            WebResResult r = new WebResResult();
            r.bSuccess = false;

            try
            {
                if (!string.IsNullOrEmpty(SysID))
                {
                    // Backslashes are doubled before quotes, so both escapes apply under MySQL's
                    // backslash rules; for example a\'b becomes a\\''b.
                    string sql = string.Format("select * from GraspPay where SysID='{0}'", SysID.Replace("\\", "\\\\").Replace("'", "''"));
                    DataTable dt = ToolDB.Instance.GetDB(DBName).ExecteMySqlDataSet(sql).Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Dates are rewritten in place as yyyy-MM-dd text, so the returned table
                        // carries formatted strings, not the stored values.
                        dr["StartTime"] = CmsTool.FormatDateString(dr["StartTime"].ToString(), "yyyy-MM-dd");
                        dr["EndTime"] = CmsTool.FormatDateString(dr["EndTime"].ToString(), "yyyy-MM-dd");

                        DataTable dtReceive;
                        //项目付款账户
                        if (UserType == "家长")
                        {
                            sql = string.Format("select Name from MaTeUser where ID='{0}'", dr["PayID"]);
                            DataTable dtPay = ToolDB.Instance.GetDB(DBName).ExecteMySqlDataSet(sql).Tables[0];
                            if (dtPay.Rows.Count > 0)
                            {
                                dr["Name"] = dtPay.Rows[0]["Name"];
                            }
                        }

                        //项目接收账户
                        sql = string.Format("select ReceiveName from PayAccount where PayID='{0}'", dr["PayID"]);
                        // The receiver name is looked up for every user type; when no PayAccount
                        // row matches, the row keeps its ReceiveName.
                        dtReceive = ToolDB.Instance.GetDB(DBName).ExecteMySqlDataSet(sql).Tables[0];
                        if (dtReceive.Rows.Count > 0)
                        {
                            dr["ReceiveName"] = dtReceive.Rows[0]["ReceiveName"];
                        }
                    }

                    r.bSuccess = true;

                    r.AddData(dt);

                    return JsonByODEntity(r);
                }
                else
                {
                    // A null or empty SysID is reported as a failure without any query.
                    r.AddData("账户ID未传进来");

                    r.sReason = "获取代抢项目信息失败";
                }

                return JsonByODEntity(r);
            }
            catch (Exception excp)
            {
                // The full exception text, including the stack trace, goes into the data payload.
                r.AddData(excp.ToString());

                r.sReason = "获取代抢项目信息失败";

                return JsonByODEntity(r);
            }

        }

        /// <summary>
        /// 判断是否存在转账记录 根据账户
        /// </summary>
        /// <param name="PayAccountID"></param>
        /// <returns></returns>
        public string BoolTransactionRecord(string PayAccountID)
        {
            WebResResult r = new WebResResult { bSuccess = false };

            try
            {
                // A null account id is treated as empty, so only rows whose PayAccountID is empty
                // are counted.
                string sql = string.Format("select count(*) from Transaction where PayAccountID='" + (PayAccountID ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'");

                // Here bSuccess means that a record exists, not that the call worked; a zero count
                // and a caught exception both give false, and only sReason tells them apart.
                if ((int)ToolDB.Instance.GetDB(DBName).ExecteMySqlScalar(sql) > 0)
                {
                    r.bSuccess = true;
                }
                else
                {
                    r.bSuccess = false;
                }

                return JsonByODEntity(r);
            }
            catch (Exception excp)
            {
                r.sReason = excp.ToString();

                return JsonByODEntity(r);
            }

        }

        /// <summary>
        /// 处理是否代抢标书
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="PayAccountID"></param>
        /// <returns></returns>
        public string HandleGraspPay(string Type, string PayAccountID)
        {
            WebResResult r = new WebResResult();
            r.bSuccess = false;
            String fail = "设置代抢";

            try
            {
                string sql = "";
                string accountID = (PayAccountID ?? "").Replace("\\", "\\\\").Replace("'", "''");
                //当前时间
                DateTime dtTimelog;
                // Type "是" sets GraspStatus 1, "否" sets 0, and any other value, including null,
                // sets 2; each also stamps UpdateTime with local time as yyyy-MM-dd HH:mm:ss.
                if (Type == "是")
                {
                    dtTimelog = DateTime.Now;
                    sql = string.Format("update PayAccount set GraspStatus=1, UpdateTime='{1}' where ID='{0}'", accountID, dtTimelog.ToString("yyyy-MM-dd HH:mm:ss"));
                    fail = "设置代抢";
                }
                else if (Type == "否") //代抢项目[否]时
                {
                    dtTimelog = DateTime.Now;
                    sql = string.Format("update PayAccount set GraspStatus=0, UpdateTime='{1}' where ID='{0}'", accountID, dtTimelog.ToString("yyyy-MM-dd HH:mm:ss"));
                    fail = "取消代抢";
                }
                else
                {
                    dtTimelog = DateTime.Now;
                    sql = string.Format("update PayAccount set GraspStatus=2, UpdateTime='{1}' where ID='{0}'", accountID, dtTimelog.ToString("yyyy-MM-dd HH:mm:ss"));
                    fail = "处理代抢";
                }


                // Zero affected rows, as for an unknown ID, report the label chosen above with 失败,
                // so the message names the requested change.
                if (ToolDB.Instance.GetDB(DBName).ExecteMySqlNonQuery(sql) > 0)
                {
                    r.bSuccess = true;
                    r.sReason = fail + "成功";
                }
                else
                {
                    r.sReason = fail + "失败";
                }
                return JsonByODEntity(r);
            }
            catch (Exception excp)
            {
                r.AddData(excp.ToString());

                // Exceptions give a generic reason, while the exception text goes into the data.
                r.sReason = "系统错误";

                return JsonByODEntity(r);
            }
        }
        #endregion
    }
}
