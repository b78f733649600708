/*
 * These controller actions read and write SQL Server rows through DbHelperSQL, always passing user
 * input as SqlParameters. They cover a workbench limit lookup, a role-module flag update, a
 * duplicate check for active planning rows, a paged list of line details, and the saving of line
 * templates. Results go back as plain strings or as JSON built by JsonHelper from ResponseData or
 * WebResResult. GetAssName from the base controller scopes the limit query and gates the flag
 * update. Caught exceptions become text through CatchResult.Deal instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using Model;
using Newtonsoft.Json;
using DBUtility;
using BLL;
using Utility;
using ClassLibrary;
using System.Drawing.Imaging;
using ClassLibraryMD;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

namespace EVTAVIA.Controllers
{
    public partial class ShopController : BaseController
    {
        /// <summary>
        /// Returns JSON whose data is a table with an int maxValue column, read from child options
        /// of the A_set parent whose value is A_haveCustomWorkTable and whose name is the current
        /// assname. A null assname becomes "", so the query returns an empty table rather than an
        /// error.
        /// </summary>
        public ActionResult GetWltWorkBenchLimitValue()
        {
            ResponseData result = new ResponseData();
            string sql = @" select convert(int,SO_CATEGORY_TWOR) maxValue from dbo.SYS_OPINION a LEFT JOIN dbo.SYS_OPINIONTWO b ON b.SO_PARENTID=a.SO_ID where a.SO_VALUE='A_set' and b.SO_VALUE='A_haveCustomWorkTable' and b.so_name=@assname ";
            SqlParameter[] Parameters = { 
                                            new SqlParameter("@assname", GetAssName() ?? "")
                                        };
            // Only the first result set of the query is returned.
            result.data = DbHelperSQL.ExecuteTable(CommandType.Text, sql, Parameters).Tables[0];
            return Content(JsonHelper.JsonStrSerialize(result));
        }

        /// <summary>
        /// Sets allownotdo for one team and module pair, returning "success", a no-update message,
        /// or error text.
        /// </summary>
        public string UpdateAllowNotDo(string teamid, string moduleid, string allownotdo)
        {
            try
            {
                if (string.IsNullOrEmpty(GetAssName()))
                {
                    // Passing false does not end the response, so the return right after is what
                    // stops the update from running without a login.
                    Response.Redirect(Url.Action("Login", "Login"), false);
                    return "";
                }
                string sql = @" update sys_role_module_relation set allownotdo=@allownotdo where teamid=@teamid and moduleid=@moduleid ";
                SqlParameter[] Parameters = { 
                                                new SqlParameter("@teamid", teamid ?? ""),
                                                new SqlParameter("@moduleid", moduleid ?? ""),
                                                new SqlParameter("@allownotdo", allownotdo ?? "")
                                            };
                // A positive result counts as success, while zero, for example when no row exists
                // for this team and module, gives the no-update message.
                if(DbHelperSQL.ExecuteSql(sql, Parameters)>0)
                {
                    return "success";
                }
                else
                {
                    return "没有更新数据";
                }
            }
            catch (Exception ex)
            {
                return CatchResult.Deal(ex);
            }
        }
         
        /// <summary>
        /// Returns "" when there is no conflict, or a prompt asking whether to save when another
        /// active planning row has the same account and call dates. An empty etypeid is rejected
        /// before any query runs.
        /// </summary>
        public string BoolIsHaveCallPlanning(string etypeid, string begindate, string enddate,string billid)
        {
            try
            {
                if (string.IsNullOrEmpty(etypeid))
                {
                    return "请填写对方账户!";
                }else 
                {
                    string strwhere= "";
                    List<SqlParameter> Parameters = new List<SqlParameter>();
                    // When an existing bill is re-checked, its own row is excluded so it does not
                    // count as its own duplicate. For a new bill every matching row counts.
                    if (!string.IsNullOrEmpty(billid))
                    {
                        strwhere = strwhere + " AND BILLID<>@billid ";
                        Parameters.Add(new SqlParameter("@billid", billid));
                    }  
                    // The account and dates are compared as varchar casts of the columns, so
                    // callers must send them in the same text form the cast produces or the count
                    // stays 0. Only rows with state=1 are considered.
                    string sql = string.Format(@"  select count(*) from planning where cast(etypeid as varchar(50))=@etypeid and cast(callbegindate as varchar(20))=@begindate and cast(callenddate as varchar(20))=@enddate  and state=1 {0} ", strwhere);
                    Parameters.Add(new SqlParameter("@etypeid", etypeid));
                    Parameters.Add(new SqlParameter("@begindate", begindate ?? ""));
                    Parameters.Add(new SqlParameter("@enddate", enddate ?? ""));
                          
                    int count = Convert.ToInt32(DbHelperSQL.GetSingle(sql, Parameters.ToArray()));
                    if (count > 0)
                    {
                        return "计划单存在有重复账户记录，是否保存!";
                    }
                    else
                    {
                        return "";
                    }
                }                 
            }
            catch (Exception ex)
            {
                return CatchResult.Deal(ex);
            }
        }
        //获得选线明细数据
        public string GetLineList(Model.Web_Query.GetLineListModel data)
        {
            WebResResult result = new WebResResult();
            result.status = ClassLibrary.StatusClass.fail;
            try
            {
                string strwhere = "";
                if (!string.IsNullOrEmpty(data.plancode))
                {
                    strwhere = strwhere + " and a.planid like @plancode ";
                }
  
                // This parameter is added even when no plancode filter is used. The value is
                // wrapped in % for a contains match, so a null plancode gives "%%".
                SqlParameter[] Parameters = { 
                                                new SqlParameter("@plancode", "%" + data.plancode + "%")
                                            }; 
                // The total uses the same filter as the page query, counted over View_PLANNING
                // rows.
                string countsql = " select count(1) from View_PLANNING a where 1=1 " + strwhere;
                DataTable dtCount = DbHelperSQL.ExecuteTable(CommandType.Text, countsql, Parameters).Tables[0];
                int allcount = (int)dtCount.Rows[0][0]; 
 
                // Rows are numbered by LINEID, and the page keeps RowNo in the range offset+1 to
                // offset+PageSize. For example, pageIndex 3 with PageSize 20 gives offset 40 and
                // rows 41 to 60. CHANNELNAME joins the name of CHANNELID without its last two
                // characters and the name of the full CHANNELID with '|'.
                string sqlstr = string.Format(@"
 select * from (
 select ROW_NUMBER() over(order by LINEID) RowNo,t.* from (
 select distinct(LINEID),MEDIAID,CHANNELID,CHANNELPIECEPRICE,PIECEPRICE,DISCOUNT,DISCHARGE,QUANTITY,STARTTIME,ENDTIME,
DURATION,DISPLAYTIMES,MINLENGTH,ADDALLOWED,GROUPID,PLOTTING,CHANGEREASON,SEC,PASSNUM,ADDTYPE,ADDSEASON,ADDSEASONVALUE,CLASSTIMES,ADDRGAGS,PLANID,
(select STRING from COP_SET where CLASS in('R_MED','M_MED') and NUMB=MEDIAID) MEDIANAME,
(select STRING from COP_SET where CLASS in('C_M_CHA','C_D_CHA') and NUMB=CAST(LEFT(CHANNELID,LEN(CHANNELID)-2) AS VARCHAR(20)))+'|'+(select STRING from COP_SET where CLASS in('C_M_CHA','C_D_CHA') and NUMB=CAST(CHANNELID AS VARCHAR(20))) CHANNELNAME
from 
View_PLANNING a
where 1=1 {0}
 ) t
 ) p where RowNo>{1} and RowNo<={1}+{2}
", strwhere, (data.pageIndex - 1) * data.PageSize, data.PageSize);
                DataTable dt = DbHelperSQL.ExecuteTable(CommandType.Text, sqlstr, Parameters).Tables[0];
 
                result.status = ClassLibrary.StatusClass.success;
                result.data2 = allcount;
                result.data = dt;
                return JsonHelper.JsonStrSerialize(result);
            }
            catch (Exception ex)
            {
                // msg holds the error detail and data holds the fixed failure text for the client.
                result.msg = CatchResult.Deal(ex);
                result.data = "获取选线明细失败！";
                return JsonHelper.JsonStrSerialize(result);
            }
        }
        //保存选线明细
        public string HandleLineInfo(Model.Web_Query.HandleLineInfoModel data)
        {
            WebResResult result = new WebResResult();
            result.status = ClassLibrary.StatusClass.fail;
            try
            {
                string json = data.selectedTemplateData;
                if (string.IsNullOrEmpty(json))
                {
                    // A missing payload is stored and compared as an empty string.
                    json = "";
                }
                // One parameter array serves the two checks and the save, and each statement uses
                // only the parameters it names.
                SqlParameter[] Parameters = { 
                                                new SqlParameter("@templateid",data.templateLineId), 
                                                new SqlParameter("@ipaddress",data.ipAddress),
                                                new SqlParameter("@plancode",data.plancode),
                                                new SqlParameter("@usermachine",data.userMac),
                                                new SqlParameter("@templatedata",json),
                                            }; 
                string strwhere = "";
                if (!string.IsNullOrEmpty(data.templateLineId))
                {
                    // Leaves out the template being edited, so resaving it unchanged is not
                    // reported as a duplicate or blocked by its own lock.
                    strwhere = strwhere + " and TEMPLATEID<>@templateid ";
                }
                string sql = " select TEMPLATEID from PLAN_LINE_TEMPLATE where PLANID=@plancode and cast(TEMPLATEDATA as nvarchar(max))=@templatedata " + strwhere;
                DataTable dt = DbHelperSQL.ExecuteTable(CommandType.Text, sql, Parameters).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    result.data = "该计划单已存在相同的选线明细！";
                    return JsonHelper.JsonStrSerialize(result);
                }
                // A lock on any other template of the same plan blocks saves for the whole plan.
                sql = " select TEMPLATEID from PLAN_LINE_TEMPLATE where PLANID=@plancode and ISLOCKED=1 " + strwhere;
                dt = DbHelperSQL.ExecuteTable(CommandType.Text, sql, Parameters).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    result.data = "该计划单的选线明细已锁定，不能保存！";
                    return JsonHelper.JsonStrSerialize(result);
                }
                string savesql = "";
                // New rows start unlocked with CREATEDATE set. Updates set UPDATEDATE and may move
                // the template to a different PLANID.
                if (string.IsNullOrEmpty(data.templateLineId))
                {
                    savesql = " insert into PLAN_LINE_TEMPLATE(PLANID,TEMPLATEDATA,IPADDRESS,USERMACHINE,ISLOCKED,CREATEDATE) values(@plancode,@templatedata,@ipaddress,@usermachine,0,getdate()) ";
                }
                else
                {
                    savesql = " update PLAN_LINE_TEMPLATE set PLANID=@plancode,TEMPLATEDATA=@templatedata,IPADDRESS=@ipaddress,USERMACHINE=@usermachine,UPDATEDATE=getdate() where TEMPLATEID=@templateid ";
                }
                if (DbHelperSQL.ExecuteSql(savesql, Parameters) > 0)
                {
                    result.status = ClassLibrary.StatusClass.success;
                    result.data = string.IsNullOrEmpty(data.templateLineId) ? "保存成功！" : "修改成功！";
                    return JsonHelper.JsonStrSerialize(result);
                }
                result.data = string.IsNullOrEmpty(data.templateLineId) ? "保存明细失败，请重新保存！" : "修改明细失败，请重新修改！";
                return JsonHelper.JsonStrSerialize(result);
            }
            catch (Exception ex)
            {
                // On an exception the failure text still depends on whether the call was an insert
                // or an update.
                result.data = string.IsNullOrEmpty(data.templateLineId) ? "保存明细失败，请重新保存！" : "修改明细失败，请重新修改！";
                result.msg = CatchResult.Deal(ex);
                return JsonHelper.JsonStrSerialize(result);
            }
        }
    }
}
