/*
 * Saves, deletes, lists and restores style records, each returning a serialized WebResResult or
 * table. Each mutating method starts from a result flagged as an error and clears the flag only
 * when its SQL reports affected rows. Exceptions are caught and their message returned. SQL texts
 * come from BLL_SendMedicinePlatformStyle and ResString members and all run through
 * BLL_SendMedicinePlatformStyle.Helper. Caller-supplied values are embedded through EscapeSql. The
 * save path checks the name for duplicates, then either builds one batch for an edit or inserts
 * first and reads the new id back before linking users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Net.Mail;
using DBUtility;
using System.Web;
using System.Net.Http.Formatting;
using System.Net.Http;
using Newtonsoft.Json;

using System.Web.Configuration;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public string SubmitUserPlatformStyle(UserPaltformStyle userPaltform)
        {
            // The result starts flagged as an error, so every path that does not reach a
            // successful final write returns IsError true.
            WebResResult Rtn = WebResHelper.SuccessResult();
            Rtn.IsError = true;
            try
            {
                if (userPaltform != null)
                {
                    // The name is normalized by FormatRequest before the emptiness check, so a
                    // name it reduces to empty is rejected with StyleNameEmptyMsg.
                    userPaltform.StyleName = CommonHelper.FormatRequest(userPaltform.StyleName);
                    if (!string.IsNullOrEmpty(userPaltform.StyleName))
                    {
                        //先判断是否存在相同物流配送模式，如果不存在，再修改添加
                        string strCountLogisticsSql = string.Format(BLL_SendMedicinePlatformStyle.CountStyleNameSql, EscapeSql(userPaltform.StyleName));
                        // In edit mode the count excludes the style's own id, so keeping its
                        // current name does not count as a duplicate.
                        if (userPaltform.OprSign == BLL_SendMedicinePlatformStyle.EditOprSign)
                        {
                            strCountLogisticsSql = string.Concat(strCountLogisticsSql, string.Format(BLL_SendMedicinePlatformStyle.ExcludeStyleIdSql, EscapeSql(userPaltform.StyleID)));
                        }
                        string strSet = "";
                        // The cast unboxes the scalar, so it must come back as an int or the catch
                        // returns the cast error's message.
                        int nCount = (int)BLL_SendMedicinePlatformStyle.Helper.ExecuteScalar(strCountLogisticsSql);
                        // Any existing style with the same name stops the save before anything is
                        // written.
                        if (nCount > 0)
                        {
                            Rtn.Msg = ResString.wlt_spxxx_0000103;
                            return JsonConvert.SerializeObject(Rtn);
                        }
                        // Edit mode builds one batch: update name and code, update modify time,
                        // delete existing user links, then add a link per user. All of it runs
                        // together in the final ExecuteNonQuery.
                        if (userPaltform.OprSign == BLL_SendMedicinePlatformStyle.EditOprSign)
                        {
                            //修改
                            strSet = string.Concat(strSet, string.Format(ResString.wlt_spxxx_0000113, EscapeSql(userPaltform.StyleName), EscapeSql(userPaltform.StyleID), EscapeSql(userPaltform.StyleCode)));
                            // The modify time is the server's local DateTime.Now, written in the
                            // DateTimeFormat layout.
                            strSet = string.Concat(strSet, string.Format(BLL_SendMedicinePlatformStyle.UpdateModifyTimeSql, EscapeSql(userPaltform.StyleID), DateTime.Now.ToString(BLL_SendMedicinePlatformStyle.DateTimeFormat)));
                            strSet = string.Concat(strSet, string.Format(BLL_SendMedicinePlatformStyle.DeleteStyleUserSql, EscapeSql(userPaltform.StyleID)));
                            // If the posted userList deserializes to null, the foreach below
                            // throws and the catch reports the message.
                            List<UserPlatformStyleOfUser> userList = JsonConvert.DeserializeObject<List<UserPlatformStyleOfUser>>(userPaltform.userList);
                            foreach (var user in userList)
                            {
                                // Entries with an empty userId add no statements.
                                if (!string.IsNullOrEmpty(user.userId))
                                {
                                    strSet = string.Concat(strSet, string.Format(ResString.wlt_spxxx_0000114, EscapeSql(userPaltform.StyleID), EscapeSql(user.istId), EscapeSql(user.userId)));
                                    // istId is compared unescaped with the literal "0". That value
                                    // adds the 0000115 statement, and every other value, null
                                    // included, adds 0000116.
                                    if (user.istId == "0")
                                    {
                                        strSet = string.Concat(strSet, string.Format(ResString.wlt_spxxx_0000115, EscapeSql(userPaltform.StyleID), EscapeSql(user.userId)));
                                    }
                                    else
                                    {
                                        strSet = string.Concat(strSet, string.Format(ResString.wlt_spxxx_0000116, EscapeSql(userPaltform.StyleID), EscapeSql(user.userId)));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In add mode the insert runs immediately on its own, separately from
                            // the final batch at the end.
                            strSet = string.Concat(strSet, string.Format(BLL_SendMedicinePlatformStyle.InsertStyleSql, EscapeSql(userPaltform.StyleName), EscapeSql(userPaltform.StyleCode), this.UserID));
                            if ((int)BLL_SendMedicinePlatformStyle.Helper.ExecuteNonQuery(strSet) > 0)
                            {
                                // The new style's id is read back by name, which the duplicate
                                // check above expects to match only this style.
                                string strNewStyleSql = string.Format(BLL_SendMedicinePlatformStyle.NewStyleIdSql, EscapeSql(userPaltform.StyleName));
                                DataTable dtStyle = BLL_SendMedicinePlatformStyle.Helper.ExecuteDataSet(strNewStyleSql).Tables[0];
                                if (dtStyle.Rows.Count > 0)
                                {
                                    // The first row's id is used as read from the table, without
                                    // EscapeSql.
                                    string strStyleId = dtStyle.Rows[0][BLL_SendMedicinePlatformStyle.StyleIdColumn].ToString();
                                    // strSet is cleared so the final ExecuteNonQuery runs only the
                                    // user link statements, not the insert again.
                                    strSet = "";
                                    List<UserPlatformStyleOfUser> userList = JsonConvert.DeserializeObject<List<UserPlatformStyleOfUser>>(userPaltform.userList);
                                    foreach (var user in userList)
                                    {
                                        if (!string.IsNullOrEmpty(user.userId))
                                        {
                                            strSet = string.Concat(strSet, string.Format(ResString.wlt_spxxx_0000114, strStyleId, EscapeSql(user.istId), EscapeSql(user.userId)));
                                            if (user.istId == "0")
                                            {
                                                strSet = string.Concat(strSet, string.Format(ResString.wlt_spxxx_0000115, strStyleId, EscapeSql(user.userId)));
                                            }
                                            else
                                            {
                                                strSet = string.Concat(strSet, string.Format(ResString.wlt_spxxx_0000116, strStyleId, EscapeSql(user.userId)));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Success requires this final batch to report affected rows. In add mode
                        // that batch holds only the user link statements.
                        if ((int)BLL_SendMedicinePlatformStyle.Helper.ExecuteNonQuery(strSet) > 0)
                        {
                            Rtn.IsError = false;
                            Rtn.Msg = ResString.SubmitStyleSuccessMsg;
                        }
                    }
                    else
                    {
                        Rtn.Msg = ResString.StyleNameEmptyMsg;
                    }
                }
                // Also reached when userPaltform is null, returning the initial result still
                // flagged as an error.
                return JsonConvert.SerializeObject(Rtn);
            }
            catch (Exception ex)
            {
                // The message replaces whatever Msg was set, and IsError stays true.
                Rtn.Msg = ex.Message;
                return JsonConvert.SerializeObject(Rtn);
            }
        }

        /// <summary>
        /// 删除自定义配送模式
        /// </summary>
        public string DeletedUserPlatformStyle(string styleID)
        {
            WebResResult Rtn = WebResHelper.SuccessResult();
            Rtn.IsError = true;
            try
            {
                // An empty id returns the same failure message as a delete that affected no rows,
                // without touching the database.
                if (!string.IsNullOrEmpty(styleID))
                {
                    //删除
                    string strWhereUpdate =string.Format(BLL_SendMedicinePlatformStyle.DeleteStyleSql,EscapeSql(styleID));
                    int nCount = (int)BLL_SendMedicinePlatformStyle.Helper.ExecuteNonQuery(strWhereUpdate);
                    if (nCount > 0)
                    {
                        Rtn.IsError = false;
                        Rtn.Msg = ResString.wlt_spxxx0000176;
                    }
                    else
                    {
                        Rtn.Msg = ResString.wlt_spxxx0000177;
                    }
                }
                else
                {
                    Rtn.Msg = ResString.wlt_spxxx0000177;
                }
                return JsonConvert.SerializeObject(Rtn);
            }
            catch (Exception ex)
            {
                Rtn.Msg = ex.Message;
                return JsonConvert.SerializeObject(Rtn);
            }
        }

        /// <summary>
        /// 系统配送模式查询
        /// </summary>
        public string GetSystemUserPlatformStyle()
        {

            // Runs the fixed ResString query with no caller input and returns its first table.
            string sqlWhere = ResString.wlt_spxxx_0000132;
            DataTable dt = BLL_SendMedicinePlatformStyle.Helper.ExecuteDataSet(sqlWhere).Tables[0];
            return JsonConvert.SerializeObject(dt);
        }
        /// <summary>
        /// 系统配送模式还原操作
        /// </summary>
        public string HandlerRestoreSystemUserPlatform(string styleID,string oldStyleID)
        {
            WebResResult Rtn = WebResHelper.SuccessResult();
            Rtn.IsError = true;
            try
            {
                // The system style is looked up by styleID first, and nothing is written if no row
                // matches.
                string strSqlWhere = string.Format(BLL_SendMedicinePlatformStyle.SystemStylelSql, EscapeSql(styleID));
                //先判断表里是否有数据
                DataTable dtType = BLL_SendMedicinePlatformStyle.Helper.ExecuteDataSet(strSqlWhere).Tables[0];
                if (dtType.Rows.Count > 0) {
                    // style_code is taken from the first matching row and placed in the SQL as
                    // read, without EscapeSql.
                    string strStyleCode = dtType.Rows[0]["style_code"].ToString();
                    string[] arrSqlExecute = new string[5];
                    arrSqlExecute[0] = BLL_SendMedicinePlatformStyle.DeleteAddSql;
                    arrSqlExecute[1] = strStyleCode;
                    arrSqlExecute[2] = BLL_SendMedicinePlatformStyle.EndDeleteAddSql;
                    arrSqlExecute[3] = EscapeSql(oldStyleID);
                    arrSqlExecute[4] = BLL_SendMedicinePlatformStyle.EndRestoreSql;
                    // The five pieces join in order: DeleteAddSql, the style code,
                    // EndDeleteAddSql, the escaped oldStyleID, EndRestoreSql.
                    string sql = string.Concat(arrSqlExecute);
                    int nCount = (int)BLL_SendMedicinePlatformStyle.Helper.ExecuteNonQuery(sql);
                    // The restore counts as successful only if the combined statement reports
                    // affected rows.
                    if (nCount > 0)
                    {
                        Rtn.IsError = false;
                        Rtn.Msg = ResString.wlt_spxxx_0000192;
                    }
                    else
                    {
                        Rtn.Msg = ResString.wlt_spxxx_0000197;
                    }
                }
                else {
                    Rtn.Msg = ResString.SystemStyleNotFoundMsg;
                }
                return JsonConvert.SerializeObject(Rtn);
            }
            catch (Exception ex)
            {
                Rtn.Msg = ex.Message;
                return JsonConvert.SerializeObject(Rtn);
            }
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b. A null input stays null, which
        /// string.Format renders as an empty string. The method is private to the controller class.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
