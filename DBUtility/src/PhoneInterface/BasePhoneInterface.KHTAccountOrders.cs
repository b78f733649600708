/*
 * Serves KHT app requests against the database named in each request. These cover ad images,
 * password state, login update, the permission list, password change, and bill list and head
 * queries. SQL text comes from Global.Sql_KHT templates. Values are either passed as SqlParameters
 * or formatted into the templates. Several methods log exceptions to Global.Log and return false
 * or an empty list instead of throwing. Only KHTModifyPassword sets ResCode and ResMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using System.Data;
using System.Data.SqlClient;
using Model.OrderClassModel;
using Model.UserMgtClassModel;
using static Model.WltKhtModel;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 本类用于实现手机调取的方法总接口。
    /// </summary>
    public abstract partial class BasePhoneInterface
    {

        /// <summary>
        /// 获取KHT首页的广告图片
        /// </summary>
        public DataTable KHTGetPTypeImageList(Model.KHTGetPTypeImageListModel Model,ref string ResCode,ref string ResMessage)
        {
            // The GetWhereSql text and sSchedule are formatted into the template. There is no try
            // block, so database errors reach the caller.
            string sSql = this.GetWhereSql(Model.DBName);
            string sCmdText = string.Format(Global.Sql_KHT.KHTGetPTypeImageList, Model.sSchedule, sSql);
            DataTable dt = SqlHelper.ExecuteDataTable(Model.DBName, CommandType.Text, sCmdText);
            return dt;
        }

        /// <summary>
        /// 获取KHT的登录密码状态
        /// </summary>
        public bool KHTLoginGetPassWrordStata(Model.UserMgtClassModel.KHTLoginGetInfoReqData Model)
        {
            bool IsState = false;
            try
            {
                // The result is true only when a row matches the mobile number and the first row's
                // PostPassword contains "MD5". No row, or any exception, gives false.
                string sCmdText = Global.Sql_KHT.KHTLoginGetPasswordStata;
                SqlParameter[] parameters ={
                                       new SqlParameter("@Mobile",Model.ProLoginID)
                                   };
                DataTable dtInfo = SqlHelper.ExecuteDataTable(Model.DBName, CommandType.Text, sCmdText,parameters);
                if (Convert.ToInt32(dtInfo.Rows.Count) > 0)
                {
                    if (Convert.ToString(dtInfo.Rows[0]["PostPassword"]).Contains("MD5"))
                        IsState = true;
                }
            }
            catch (Exception ex)
            {
                Global.Log.Write("KHT-Login-GetPassWrordStata" + ex.Message);
            }
            return IsState;
        }

        /// <summary>
        /// 设置登录密码和登录时间
        /// </summary>
        public bool KHTSetLoginTime(string DBName,string WeChatID,string Mobile,string PassWord)
        {
            bool isState = false;
            try
            {
                string sPostPassword = string.Empty;
                // Each non-blank input adds its template fragment, so only the WeChat or password
                // parts that were supplied are updated. If both are blank, the fragment text is
                // empty. All three parameters are always sent.
                if (!WeChatID.IsNullOrEmptyOrWhiteSpace())
                {
                    sPostPassword += Global.Sql_KHT.KHTLoginGetPasswordStata_Two_Wechat;
                }
                if (!PassWord.IsNullOrEmptyOrWhiteSpace())
                {
                    sPostPassword += Global.Sql_KHT.KHTLoginGetPasswordStata_Two_Pwd;
                }
                StringBuilder commandText = new StringBuilder();
                SqlParameter[] parameters = 
                                  {
                                       new SqlParameter("@WeChatID",WeChatID),
                                       new SqlParameter("@Mobile",Mobile),
                                       new SqlParameter("@PassWord",PassWord)
                                   };
                commandText.AppendFormat(Global.Sql_KHT.KHTLoginUpdateLogTime_One_Sql, sPostPassword);
                int iResult = SqlHelper.ExecuteNonQuery(DBName, CommandType.Text, commandText.ToString(), parameters);
                // Success means the update touched at least one row.
                if (iResult > 0)
                    isState = true;
            }
            catch (Exception ex)
            {
                Global.Log.Write("KHT-Login-SetLoginTime" + ex.Message);
            }
            return isState;
        }

        /// <summary>
        /// 获取KHT用户的权限列表
        /// </summary>
        public IList<Model.UserMgtClassModel.UserLimitList> UserLimitList(string DBName, string KHTUserID)
        {
            IList<Model.UserMgtClassModel.UserLimitList> data = new List<Model.UserMgtClassModel.UserLimitList>();
            try
            {
                string sql = Global.Sql_KHT.UserLimitList;
                SqlParameter[] parameters =
                {
                    new SqlParameter("@UserID",KHTUserID)
                };

                DataTable dt = SqlHelper.ExecuteDataTable(DBName, CommandType.Text, sql,parameters);

                // With no rows, or after an exception, the empty list created above is returned.
                if (Convert.ToInt32(dt.Rows.Count) > 0)
                {
                    data = EVTAVIA.DBUtility.JsonHelper.DataTableConverterList<Model.UserMgtClassModel.UserLimitList>(dt);
                }
            }
            catch (Exception ex)
            {
                Global.Log.Write("KHT-User-UserLimitList" + ex.Message);
            }
            return data;
        }

        /// <summary>
        /// KHT用户修改密码
        /// </summary>
        public bool KHTModifyPassword(Model.WltKhtModel.KHTModifyPasswordReqData Model,ref string ResCode,ref string ResMessage)
        {
            // This runs before the try, so an exception from the token or template is not caught
            // below.
            string sSql = string.Format(Global.Sql_KHT.KHT_UserAccessToken, KHTUserToken.ToToken(Model.AccessToken).KHTUserID, KHTUserToken.ToToken(Model.AccessToken).ProviderID);
            DataTable dtUserToken = new DataTable();
            try
            {
                dtUserToken = SqlHelper.ExecuteDataTable(Model.DBName, CommandType.Text, sSql);
                // If no token row matches, ResCode is set to N with a re-login message.
                if (Convert.ToInt32(dtUserToken.Rows.Count) > 0)
                {
                    #region

                    // Both passwords go through SqlText, which doubles quotes. Zero affected rows
                    // is reported as a wrong old password.
                    sSql = string.Format(Global.Sql_KHT.KHT_ModifyPassword_Sql, SqlText(Model.ByUserPasswd), SqlText(Model.OldUserPasswd));

                    int iResult = SqlHelper.ExecuteNonQuery(Model.DBName, CommandType.Text, sSql);
                    if (iResult > 0)
                    {
                        ResCode = ((int)EVTAVIA.DBUtility.EnumHelper.ResponseCode.Y).ToString();
                        return true;
                    }
                    else
                    {
                        ResCode = ((int)EVTAVIA.DBUtility.EnumHelper.ResponseCode.N).ToString();
                        ResMessage = "原密码错误，请重新修改";
                        return false;
                    }

                    #endregion
                }
                else
                {
                    ResCode = ((int)(EVTAVIA.DBUtility.EnumHelper.ResponseCode.N)).ToString();
                    ResMessage = "验证身份还需重新登录";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // On an exception, ResCode and ResMessage are left as the caller passed them.
                Global.Log.Write("KHT-User-UserLimitList" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取 单据列表的上部分
        /// </summary>
        public DataTable KHTGetOrderOfBillList(Model.OrderClassModel.KHTGetOrderOfBillList Model, ref string ResCode, ref string ResMessage)
        {
            string sWhere = string.Empty;
            List<SqlParameter> parameters = new List<SqlParameter>();
            // The schedule and status filter applies only when both lists are non-blank, and
            // matches either one. For example, "1,2" becomes @sSchedule0,@sSchedule1.
            if (!Model.sScheduleStr.IsNullOrEmptyOrWhiteSpace() && !Model.sStatusStr.IsNullOrEmptyOrWhiteSpace())
            {
                sWhere += " and (sSchedule in (" + ToInParams(Model.sScheduleStr, "@sSchedule", parameters) + ") or status in (" + ToInParams(Model.sStatusStr, "@sStatus", parameters) + "))";
            }
            if (!Convert.ToString(Model.sNo).IsNullOrEmptyOrWhiteSpace())
            {
                sWhere += " and (sNo=@sNo)";
                parameters.Add(new SqlParameter("@sNo", Model.sNo));
            }
            if (Convert.ToString(Model.OrderState).Contains(Global.ParamSourceMgrClass.AllOrderState))
            {
                if (!Convert.ToString(Model.ProOrg).IsNullOrEmptyOrWhiteSpace())
                {
                    // ProOrg is inserted as is, so it must already be a valid SQL value list.
                    sWhere += " and a.sCurState in (" + Model.ProOrg + ")";
                }
            }
            // "0" limits results to the last month. Otherwise, a value containing "1" gives the
            // last 7 days and one containing "2" gives anything older. "12" adds both conditions.
            // A null ProFrom becomes "", so no date condition is added.
            if (Convert.ToString(Model.ProFrom) != "0")
            {
                if (Convert.ToString(Model.ProFrom).Contains("1"))
                {
                    sWhere += " and dcreateTime >= dateadd(day,-7,getdate())";
                }
                if (Convert.ToString(Model.ProFrom).Contains("2"))
                {
                    sWhere += " and dcreateTime < dateadd(day,-7,getdate())";
                }
            }
            else
            {
                sWhere += " and dcreateTime >= dateadd(month,-1,getdate())";
            }

            // ProFrom becomes part of the format string itself, between the two template halves,
            // before sWhere is formatted in.
            string sCmdText = string.Format(Global.Sql_KHT.KHT_GetOrderOfBillList + Model.ProFrom + Global.Sql_KHT.KHT_GetOrderOfBillList_Tail, sWhere);
            return SqlHelper.ExecuteDataTable(Model.DBName, CommandType.Text, sCmdText, parameters.ToArray());
        }

        public DataTable KHTGetOrderOfBillHead(Model.OrderClassModel.KHTGetOrderOfBillHead Model, ref string ResCode, ref string ResMessage)
        {
            string sWhere = string.Empty;
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (!Convert.ToString(Model.sNo).IsNullOrEmptyOrWhiteSpace())
            {
                sWhere += " and (sNo=@sNo)";
                parameters.Add(new SqlParameter("@sNo", Model.sNo));
            }
            // Each head filter is added only when its value is non-blank, so with neither set the
            // template gets an empty condition.
            if (!Convert.ToString(Model.PpType).IsNullOrEmptyOrWhiteSpace())
            {
                sWhere += " and (PpType=@PpType)";
                parameters.Add(new SqlParameter("@PpType", Model.PpType));
            }

            string sCmdText = string.Format(Global.Sql_KHT.KHT_GetOrderOfBillHead, sWhere);
            return SqlHelper.ExecuteDataTable(Model.DBName, CommandType.Text, sCmdText, parameters.ToArray());
        }

        /// <summary>
        /// 将逗号分隔的列表转换为参数名列表
        /// </summary>
        private static string ToInParams(string sList, string sPrefix, List<SqlParameter> parameters)
        {
            // Names are the prefix plus a running index. Each item is trimmed of spaces and then
            // of single quotes, so "'A', B" gives @s0=A and @s1=B. The two prefixes keep names
            // from colliding in one list.
            List<string> names = new List<string>();
            foreach (string sItem in sList.Split(','))
            {
                string sName = sPrefix + names.Count;
                names.Add(sName);
                parameters.Add(new SqlParameter(sName, sItem.Trim().Trim('\'')));
            }
            return string.Join(",", names.ToArray());
        }
    }
}
