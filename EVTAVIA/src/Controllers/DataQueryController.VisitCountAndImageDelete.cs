/*
 * Holds a customer visit count, a call to a stored procedure, and two actions that mark uploaded
 * images. CustomerVisitCount builds a scalar value first and splices it into a second count over
 * VAppCustomerForColor. GetLimitTable hands its arguments to SP_LimitResult. DelUploadImages and
 * CancelDelUploadImages send two UPDATE statements in one batch, each setting Cac028 to '-1', and
 * reply with a serialized ResponseData. ToSqlNumber and ToSqlText prepare every request value
 * before it is placed into the SQL text.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.Mvc;
using System.Data;
using DBUtility;
using System.Text;
using System.Net.Sockets;
using Model;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public partial class DataQueryController : BaseController
    {
        public string CustomerVisitCount(string DbName, string bdate, string edate,string userid, string loginid)
        {
            string whereStr = "";
            whereStr = getwhere(DbName, "S_BegDte", "S_EndDte", loginid);

            string wherestr1 = "";
            // An empty userid or "-1" skips the branch filter, so the first count covers every
            // branch.
            if (userid != "" && userid != "-1")
            {
                wherestr1 = Common.getListWhere(wherestr1, "PriBranch", ToSqlText(userid), "=");
            }

            // The date clause is added when either bound is given; if only one is given, the other
            // bound compares against ''.
            if (bdate != "" || edate != "")
            {
                // Only six of the eight slots are filled, and string.Concat treats the two null
                // slots as empty text.
                string[] dat = new string[8];
                dat[0] = wherestr1;
                dat[1] = "and BDate>='";
                dat[2] = ToSqlText(bdate);
                dat[3] = "' and BDate<='";
                dat[4] = ToSqlText(edate);
                dat[5] = "'  ";
                wherestr1 = string.Concat(dat);
            }

            string visitcount = "";
            pubCls mypubcls = new pubCls();
            // Either branch yields text that the count query below places inside its CusCode
            // in(...) list.
            if (mypubcls.getPubiamey(DbName, loginid))
            {
                visitcount = cg_data.ToString(mypubcls.getone(DbName, "select count(1) from VAppCustomerForColor where 1=1 " + wherestr1));
            }
            else
            {
                visitcount = mypubcls.getSingleColumn("tquery where 1=1 and Reportid=570039", loginid);
            }

            // This query uses whereStr from getwhere, not wherestr1, so the branch filter reaches
            // only the first count; its date clause is always added, even when both dates are
            // empty.
            string[] hdsql = new string[11];
            hdsql[0] = "select count(distinct a.cuscode) as counts from VAppCustomerForColor a with(nolock) where 1=1 ";
            hdsql[1] = whereStr;
            hdsql[2] = " and BDate>='";
            hdsql[3] = ToSqlText(bdate);
            hdsql[4] = "' and BDate<='";
            hdsql[5] = ToSqlText(edate);
            hdsql[6] = "' and CusCode in(";
            hdsql[7] = visitcount;
            hdsql[8] = ")";
            string hd = string.Concat(hdsql);

            DataTable visits = cg_data.ToDataTable(pubCls.getCountForcolor(DbName, hd));
            // With no rows the method returns "0" rather than the formatted count.
            if (cg_data.ToInt32(visits.Rows.Count) > 0)
            {
                int uservisitcount = cg_data.ToInt32(visits.Rows[0]["counts"].ToString());
                return visitcount = UnitConvert.NumberFormat(uservisitcount);
            }

            return "0";
        }

        public String GetLimitTable(String DbName, String limitNum, String idObj, String loginId)
        {
            String receive = String.Empty;
            try
            {
                // The using block disposes the context after the single call, even when the call
                // throws.
                using (DbContext context = GetData(DbName)) //数据库连接
                {
                    receive = context.ExecuteSingle<String>(String.Empty, "SP_LimitResult", new { limitNum = limitNum, idObj = idObj, loginId = loginId }, null, null, CommandType.StoredProcedure);
                }
            }
            catch (Exception e)
            {
                // Failures are only logged, so callers receive an empty string and cannot tell an
                // error from an empty result.
                LogUtil.SysLog("GetLimitTable Function Error:" + (null == e ? "null" : e.Message));
            }
            return receive;
        }

        /// <summary>
        /// 删除图片确认
        /// </summary>
        public ActionResult DelUploadImages()
        {
            // A user who is not signed in gets a redirect to the login page instead of a JSON
            // reply.
            if (!CheckUserLogin())
            {
                return RedirectToAction(SysModel.LOGIN_PAGE_NAME, SysModel.LOGIN_FOLDER_NAME);
            }

            ResponseData receiveData = new ResponseData();
            try
            {
                // Counts the current user's company's images whose Cac028 is 8; quotes in the user
                // id are doubled before splicing.
                string sql = string.Format("SELECT top 1 count(nos) as tcount FROM [dba].[TSalBIUGImges] where cusCode in (SELECT code FROM TCustomer where ComCode in (SELECT CompCode CodeId FROM TUser WITH(NOLOCK) WHERE Code = '{0}')) and Cac028 = {1};", (GetUserId() + "").Replace("'", "''"), "8");

                var cont = Convert.ToInt32(DbHelperSQL.SqlDataReadToObj(sql));
                // With no matching image no update runs, and the reply carries CODE_NO.
                if (cont < 1)
                {
                    receiveData.Code = SysModel.CODE_NO;
                    receiveData.Message = "<span style='font-size:18px;'>对不起，没有查询到相关的照片！</span>";
                    return Content(ConvertResult<ResponseData>(receiveData));
                }

                // Non-numeric input becomes NULL, and under SQL's null comparison sno = NULL
                // matches no customer.
                var casNo = ToSqlNumber(Request["Code"]);
                var userCode = (GetUserId() + "").Replace("'", "''");
                StringBuilder sb = new StringBuilder();
                // The first statement marks rows whose Cac028 is 8, and the second marks rows
                // whose Cac027 is 8. Each is limited by top 1 to a single customer code from the
                // user's company.
                sb.Append(string.Format("update [dba].[TSalBIUGImges] set Cac028 = '-1' where cusCode in (SELECT top 1 code FROM TCustomer where sno = {0} and ComCode in (SELECT CompCode FROM TUser WITH(NOLOCK) WHERE Code = '{2}')) and Cac028 = {1};", casNo, "8", userCode));
                sb.Append(string.Format("update [dba].[TSalBIUGImges] set Cac028 = '-1' where cusCode in (SELECT top 1 code FROM TCustomer where sno = {0} and ComCode in (SELECT CompCode FROM TUser WITH(NOLOCK) WHERE Code = '{2}')) and Cac027 = {1};", casNo, "8", userCode));

                // A result below 1 is reported as failure, and the same reply shape is used for
                // success.
                if (DbHelperSQL.ExecuteSql(sb.ToString()) < 1)
                {
                    receiveData.Code = SysModel.CODE_NO;
                    receiveData.Message = "<span style='font-size:18px;'>删除失败！</span>";
                    return Content(ConvertResult<ResponseData>(receiveData));
                }
                else
                {
                    receiveData.Code = SysModel.CODE_YES;
                    receiveData.Message = "<span style='margin-bottom:10px;font-size:18px;'>删除成功！</span>";
                    return Content(ConvertResult<ResponseData>(receiveData));
                }
            }
            catch (Exception e)
            {
                // The exception's message is sent back as the reply text.
                receiveData.Code = SysModel.CODE_NO;
                receiveData.Message = e.Message;
                return Content(ConvertResult<ResponseData>(receiveData));
            }

        }

        /// <summary>
        /// 不删除数据
        /// </summary>
        public ActionResult CancelDelUploadImages()
        {
            if (!CheckUserLogin())
            {
                return RedirectToAction(SysModel.LOGIN_PAGE_NAME, SysModel.LOGIN_FOLDER_NAME);
            }

            ResponseData receiveData = new ResponseData();
            try
            {
                // The same two updates as DelUploadImages run here, but with no TUser company
                // condition and no prior count check.
                var code = ToSqlNumber(Request["Code"]);
                StringBuilder sqlDele = new StringBuilder();
                sqlDele.Append(string.Format("update [dba].[TSalBIUGImges] set Cac028 = '-1' where cusCode in (SELECT top 1 Code FROM TCustomer where sno = {0}) and Cac028 = {1}; ", code, "8"));
                sqlDele.Append(string.Format("update [dba].[TSalBIUGImges] set Cac028 = '-1' where cusCode in (SELECT top 1 Code FROM TCustomer where sno = {0}) and Cac027 = {1}; ", code, "8"));

                if (DbHelperSQL.ExecuteSql(sqlDele.ToString()) < 1)
                {
                    receiveData.Code = SysModel.CODE_NO;
                    receiveData.Message = "<span style='font-size:18px;'>删除失败！</span>";
                    return Content(ConvertResult<ResponseData>(receiveData));
                }
                else
                {
                    receiveData.Code = SysModel.CODE_YES;
                    receiveData.Message = "<span style='margin-bottom:10px;font-size:18px;'>删除成功！</span>";
                    return Content(ConvertResult<ResponseData>(receiveData));
                }
            }
            catch (Exception e)
            {
                receiveData.Code = SysModel.CODE_NO;
                receiveData.Message = e.Message;
                return Content(ConvertResult<ResponseData>(receiveData));
            }

        }

        /// <summary>
        /// For example, "42" and " 42" give "42", while "4a" or null give "NULL", so only a parsed
        /// long reaches the SQL.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }

        /// <summary>
        /// For example, a'b becomes a''b, and null stays null instead of becoming empty.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
