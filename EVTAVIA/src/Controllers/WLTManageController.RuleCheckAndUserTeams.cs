/*
 * Checks a promotion rule against stored ones, and reads user teams and members as JSON text.
 * BoolPromoRuleSame finds stored rules inside the new rule's period with the same CSPL and HYKHFS.
 * It then compares business types and products rule by rule, returning a message for the first
 * rule that shares both and an empty string otherwise. The three getters add optional filters to a
 * where 1=1 query and run it through GetHelper. Each wraps the table, or the exception message, in
 * a WebResResult.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using System.Data;
using DBUtility;
using Newtonsoft.Json;
using BLL;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 用户团队管理

        #region 检查相应的促销规则是否存在
        /// <summary>
        ///  检查相应的促销规则是否存在
        /// </summary>
        /// <param name="model">促销规则:生效时间、促销频率、会员考核方式、业态类型列表、商品列表</param>
        /// <returns></returns>
        public string BoolPromoRuleSame(UpdatePromoRule_Request model)
        {
            string strwhere = "";
            // A non-empty CSID narrows the search to that one stored rule.
            if (DataHelper.GetStringLength(model.CSID) != 0)
                strwhere = " and CSID='" + SqlText(model.CSID) + "'";
            // A stored rule matches only if CSZXSJ is at or after the new start and CSJSSJ is at
            // or before the new end. A stored 1 to 10 March rule matches a new 1 to 31 March rule,
            // but a stored 25 February to 10 March rule does not.
            string selectSql1 = "select CSID,convert(varchar(20),cszxsj,120)cszxsj,CSPL,HYKHFS from cs where CSZXSJ>='{0}' and CSJSSJ<='{1}' and CSPL='{2}' and HYKHFS='{3}' {4}";
            object[] obj1 = new object[5];
            obj1[0] = model.cszxsj.ToString("yyyy-MM-dd HH:mm:ss");
            obj1[1] = model.csjssj.ToString("yyyy-MM-dd HH:mm:ss");
            obj1[2] = SqlText(model.cspl);
            obj1[3] = SqlText(model.hykhfs);
            obj1[4] = strwhere;
            string sql1 = string.Format(selectSql1, obj1);
            DataTable pr_dt = GetHelper().GetDataTable(sql1);

            // These flags are kept per stored rule. Each Same flag records a hit, and its Check
            // flag stops further lookups once that hit is found.
            bool ytSame = false;
            bool ytCheck = true;
            bool spSame = false;
            bool spCheck = true;

            //判断生效时间、频率、会员考核方式是否一致
            if (pr_dt.Rows.Count > 0)
            {
                // If model.btype or model.ptype is null, the foreach throws, and with no catch
                // here the exception leaves this method.
                foreach (DataRow dr in pr_dt.Rows)
                {
                    //判断业态、一级分类、二级分类是否一致
                    foreach (btypeData item in model.btype)
                    {
                        // Each business type costs one query against V_CSYTFL until the first hit.
                        // Later items are still iterated but skipped.
                        if (ytCheck)
                        {
                            string sql = "select YTLX from V_CSYTFL where YTLX='" + SqlText(item.bid) + "' and CSID='" + dr["CSID"] + "'";
                            int count = GetHelper().GetDataTable(sql).Rows.Count;
                            if (count > 0)
                            {
                                ytSame = true;
                                ytCheck = false;
                            }
                        }
                    }

                    //判断商品编码、商品管理是否一致
                    DataTable table = GetHelper().GetDataTable("select SPID from V_CSSP where CSID='" + dr["CSID"] + "'");
                    // The stored rule's product list is loaded once and searched in memory for
                    // each pid with ordinal string equality.
                    foreach (ptypeData item in model.ptype)
                    {
                        if (spCheck)
                        {
                            var result = table.AsEnumerable().Where((r) => r.Field<string>("SPID") == item.pid);
                            if (result.ToList().Count() > 0)
                            {
                                spSame = true;
                                spCheck = false;
                            }
                        }
                    }

                    //数据表中有跟输入数据相同的数据
                    if (ytSame & spSame)
                        return "已存在相同的促销规则";

                    // Flags are reset before the next stored rule, so a business-type hit on one
                    // rule and a product hit on another never combine.
                    ytSame = false;
                    ytCheck = true;
                    spSame = false;
                    spCheck = true;
                }
            }
            // An empty string means no stored rule shares both a business type and a product.
            return "";
        }

        private static string SqlText(object value)
        {
            // Converts the value with ToString and doubles single quotes. Null stays null, and
            // string.Format renders it as empty text.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        #endregion

        /// <summary>
        /// 获取用户团队
        /// </summary>
        /// <param name="teamID">团队ID</param>
        /// <param name="ordinaryUserID">会员UserID</param>
        /// <param name="userTeamLeaderID">团队负责人UserID</param>
        /// <returns></returns>
        public string GetUserTeam(string teamID, string ordinaryUserID, string userTeamLeaderID)
        {
            WebResResult result = new WebResResult();
            try
            {
                string filter = "";
                // Each non-empty argument adds one AND clause after where 1=1. With all three
                // empty, every team is returned.
                if (DataHelper.GetStringLength(teamID) != 0)
                    filter += " and a.TEAMID='" + teamID.Filter() + "'";
                if (DataHelper.GetStringLength(ordinaryUserID) != 0)
                    filter += " and ExistsUserArray(a.TEAMUSERID,'" + ordinaryUserID.Filter() + "')=1";
                if (DataHelper.GetStringLength(userTeamLeaderID) != 0)
                    filter += " and ExistsUserArray(a.TEAMLEADER,'" + userTeamLeaderID.Filter() + "')=1";
                // The left join keeps teams that have no matching T_BASE_STATE row, leaving
                // TEAMSTATE null.
                string strSql = "select a.TEAMID,a.TEAMNAME,a.TEAMSTATEID,a.TEAMUSERID,a.TEAMCODE,a.TEAMLEADER,dbo.SelectTeamName(a.BTREELAYERNUMBER) as TEAMLAYER,c.STATEDESC as TEAMSTATE,  dbo.SelectUserNames(a.TEAMLEADER) as USERNAMES from W_USERTEAM a left join T_BASE_STATE c on a.TEAMSTATEID=c.STATEID where 1=1"
                    + filter + " order by BTREENODEID";
                DataTable TB = GetHelper().GetDataTable(strSql);
                result.data = TB;
                // On success AffairResult is called before serialising. On any exception only the
                // message is stored, so callers always get JSON text.
                result.AffairResult();
                return result.ToJson();
            }
            catch (Exception ex)
            {
                result.Exception(ex.Message);
                return result.ToJson();
            }
        }

        /// <summary>
        /// 获取用户团队账套数据
        /// </summary>
        /// <returns></returns>
        public string GetUserTeamSelect()
        {
            WebResResult result = new WebResResult();
            try
            {

                // No filter, join or sort is applied, so every team comes back with raw columns
                // only.
                string strSql = "select a.TEAMID,a.TEAMNAME,a.TEAMSTATEID,a.TEAMUSERID,a.TEAMCODE,a.TEAMLEADER from W_USERTEAM a ";
                DataTable TB = GetHelper().GetDataTable(strSql);
                result.data = TB;
                result.AffairResult();
                return result.ToJson();
            }
            catch (Exception ex)
            {
                result.Exception(ex.Message);
                return result.ToJson();
            }
        }

        /// <summary>
        /// 获取会员数据
        /// </summary>
        /// <param name="teamID">团队ID</param>
        /// <param name="userTeamLeaderID">团队负责人UserID</param>
        /// <returns></returns>
        public string GetOrdinaryUser(string teamID, string userTeamLeaderID)
        {
            WebResResult result = new WebResResult();
            try
            {
                string filter = "";
                if (DataHelper.GetStringLength(teamID) != 0)
                    filter += " and a.TEAMID='" + teamID.Filter() + "'";
                // The second argument is matched against ORDINARYUSERID, not against a leader
                // column.
                if (DataHelper.GetStringLength(userTeamLeaderID) != 0)
                    filter += " and ExistsUserArray(a.ORDINARYUSERID,'" + userTeamLeaderID.Filter() + "')=1";
                // Left joins keep members that have no state row or no team row, leaving
                // ORDINARYSTATE or TEAMNAME null.
                string strSql = "select a.ORDINARYUSERID,a.CODE,a.NAME,c.STATEDESC as ORDINARYSTATE,a.ORDINARYSTATEID,a.WECHAT,a.MOBILE,a.IDCARD,a.BIRTHDAY,a.SEX,a.EMAIL,a.QQ,a.SIGN,a.SCORE,a.LEVELID,a.TEAMID,a.BORROWMAXNUM,a.BORROWNOTRETURNNUM,a.BORROWMINNUM,a.BORROWMAXDAY,a.RESERVENUM,a.POINTMAXNUM,a.SURPLUSPOINTNUM,a.BORROWNUM,a.VESTPOINTNUM,a.DONATEBOOKNUM,a.ACCOUNTBALANCE,d.TEAMNAME from W_ORDINARYUSER a left join T_BASE_STATE c on a.ORDINARYSTATEID=c.STATEID left join W_USERTEAM d on a.TEAMID=d.TEAMID where 1=1"
                    + filter + " order by BTREENODEID";
                DataTable TB = GetHelper().GetDataTable(strSql);
                result.data = TB;
                result.AffairResult();
                return result.ToJson();
            }
            catch (Exception ex)
            {
                result.Exception(ex.Message);
                return result.ToJson();
            }
        }
        #endregion
    }
}
