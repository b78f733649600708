/*
 * Builds the SQL text for two mobile list queries and runs it through the shared base-class
 * helpers. GetBusinessTripData appends every fragment onto one StringBuilder in order, then hands
 * the text and paging values to GetDataTableOut against the database from TldDb. LookBTypeNote
 * joins its filter pieces with string.Concat and runs them on the connection from StartConnection.
 * The two private helpers double single quotes, and QuoteSqlValue also wraps the result in quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model.JsonClass;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 专版---98_3(专属_业务维护单)
    /// </summary> 
	internal partial class ERPA8Top_98_3:BasePhoneInterface
	{
        /// <summary>
        /// 获取外出申请单
        /// </summary>
        /// <param name="DbName">DbName</param>
        /// <param name="BeginTime">BeginTime</param>
        /// <param name="EndTime">EndTime</param>
        /// <param name="EtypeId">部门查询条件</param>
        /// <param name="BtypeId">客户查询条件</param>
        /// <param name="loginid">loginid</param>
        /// <param name="count">分页总条数</param>
        /// <param name="pageSize">分页pageSize</param>
        /// <param name="pageIndex">分页pageIndex</param>
        /// <returns></returns>
        public override DataTable GetBusinessTripData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid, ref int count, int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strWhere = "";
            // 有查看下级单据权限，查出该客服人员的客服编号
            string kfid = string.Empty;
            bool IsSelf = false;
            // IsSelf stays false and kfid stays empty when loginid is missing, so the query text
            // then begins with nothing.
            if (!string.IsNullOrEmpty(loginid))
            {
                IsSelf = InRole(this, DbName, loginid);//如果是1，有个角色Hse客服管理员中存在该用户
                if (IsSelf)
                {
                }
                else
                {
                    // Only a user who is not in the role gets a leading select on sysCSUsers; its
                    // quoted loginid becomes the first text in strSql.
                    kfid = string.Format("select * from sysCSUsers y where icsrtype='客服' and y.loginid={0}", QuoteSqlValue(loginid));
                }
            }
            if (!string.IsNullOrEmpty(kfid))
            {
                strSql.Append(kfid);
            }
            // Customer and department filters are gathered here but are only added to the query at
            // the later strWhere append.
            if (!string.IsNullOrEmpty(BtypeId))
            {
                strWhere += string.Format(" and BtypeId={0}", QuoteSqlValue(BtypeId));//客服负责客户
            }
            if (!string.IsNullOrEmpty(EtypeId))
            {
                strWhere += string.Format(" and EtypeId={0}", QuoteSqlValue(EtypeId));//所属部门
            }

            // StringBuilder.Append returns the same instance, so each of these variables refers to
            // strSql, and every append below adds to the one query text in source order.
            StringBuilder sqlcur = strSql.Append("");

            StringBuilder sqlqt = strSql.Append("");
            StringBuilder sql = strSql.Append("");
            StringBuilder add = strSql.Append("");
            StringBuilder cmd = strSql.Append("");

            if (IsSelf)
            {
                // This fragment is appended only in the IsSelf branch; its {0} markers stay
                // literal because no string.Format is applied to it.
                StringBuilder cus = strSql.Append(" and (F218_t_ic_servcrmReq.F046={0} or exists (select * from F218_q_SatisfyerQty where fid=F218_t_ic_servcrmReq.FID and (checker={0} or checkertmp='{0}')))");
            }
            StringBuilder eid = strSql.Append("");


            //HSE-外出申请属性：城内，境外，长途
            StringBuilder fzt = strSql.Append(" and (aaid=347068 or aaid=347069 or aaid=347070 or aaid=347071 or aaid=347068977 or aaid=347069989)");
            StringBuilder fzw = strSql.Append(" and (aaid=347072 or aaid=347069994)");
            StringBuilder fzz = strSql.Append(" and (aaid=347073 or aaid=698896 or aaid=347069999 or aaid=347070986)");
            //HSE详情中，判断角色类型（风险性或者安全类）
            StringBuilder gac = strSql.Append(" and (aaid=347069 or aaid=347071 or aaid=347070 or aaid=347078 or aaid=347079 or aaid=347077 or aaid=347070986 or aaid=347069999)");//城内
            StringBuilder gaf = strSql.Append(" and (aaid=347072 or aaid=347071 or aaid=347070 or aaid=347070986 or aaid=347079 or aaid=347069994 or aaid=347069999)");//长距离
            StringBuilder gai = strSql.Append(" and (aaid=347070 or aaid=347069999 or aaid=347069999)");//重大节日
            StringBuilder gal = strSql.Append(" and (aaid=347071 or aaid=347071 or aaid=347070 or aaid=347070986)");//营销
            StringBuilder gao = strSql.Append(" and (aaid=347071 or aaid=347070)");//外部审核
            StringBuilder gar = strSql.Append(" and (aaid=455272 or aaid=455273 or aaid=698896 or aaid=347075 or aaid=347076 or aaid=347081 or aaid=347072997 or aaid=347069994 or aaid=347069999 or aaid=347070986)");//GPS功能
            //添加外出申请属性选项控制列表内容
            StringBuilder gas = strSql;
            string[] gat = new string[5];
            gat[0] = " and (DCTTypeId=(";
            gat[1] = QuoteSqlValue(BeginTime);
            gat[2] = "))";
            gat[3] = QuoteSqlValue(EndTime);
            gat[4] = ")";
            // The five pieces join into " and (DCTTypeId=(" plus quoted BeginTime plus "))" plus
            // quoted EndTime plus ")". For BeginTime "a" and EndTime "b" this gives " and
            // (DCTTypeId=('a'))'b')".
            StringBuilder gbe = gas.Append(string.Concat(gat));

            // The customer and department conditions from strWhere land here, after the DCTTypeId
            // fragment.
            StringBuilder gbi = strSql.Append("" + strWhere);

            StringBuilder gbl = strSql.Append(" F075 != N'24小时未归' ");//城内
            StringBuilder gbo = strSql.Append(" and CONVERT(char(100),F032,24) < '08:00:00' and CONVERT(char(100),F031,24) > '18:00:00'");//长距离
            StringBuilder gbr = strSql.Append(" and F040 = 1");//重大节日
            StringBuilder gbu = strSql.Append(" and F077 = 1");// 主要事由为产品销售
            StringBuilder gbx = strSql.Append(" and F300 is not null and convert(datetime,F300) < convert(datetime,getdate())");//外出到期
            StringBuilder gca = strSql.Append(" and F302 = 1");//放行GPS
            if (IsSelf)
            {
                // This condition is added only when the role check succeeded.
                StringBuilder gce = strSql.Append(" and B63 = 1");// 销售经理5小时未到店
            }
            // The map passed to GetDataTableOut holds IsSelf as true on every call, together with
            // the caller's pageIndex and pageSize.
            Dictionary<string, object> m = new Dictionary<string, object>()
            {
                {"IsSelf",true},
                {"pageIndex",pageIndex},
                {"pageSize",pageSize}
            };
            return GetDataTableOut(TldDb(DbName), strSql.ToString(), dt, m);


        }

        /// <summary>
        /// 客户类型记录
        /// </summary>
        /// <param name="m">m</param>
        /// <returns></returns>
        public override DataTable LookBTypeNote(LookBTypeNoteRootObject m)
        {
            DataTable dt = new DataTable();
            string strWhere = "";
            #region 条件 责任人、跟进人、处理人(对应用户系统ID)
            if (!string.IsNullOrEmpty(m.CreateUserId))
            {
                strWhere += string.Format("  and (case when F046+'' = '0' or F046+'' = '' then '' else F046+'' end)='{0}'", EscapeSqlValue(m.CreateUserId));
            }
            if (!string.IsNullOrEmpty(m.FollowUserId))
            {
                strWhere += string.Format("  and (case when F047+'' = '0' or F047+'' = '' then '' else F047+'' end)='{0}'", EscapeSqlValue(m.FollowUserId));
            }
            if (!string.IsNullOrEmpty(m.BeginDate))
            {
                // The date pieces are joined onto strWhere. A null EndDate makes QuoteSqlValue
                // return null, which string.Concat treats as empty, so only the quoted BeginDate
                // is added.
                string[] dateWhere = new string[6];
                dateWhere[0] = strWhere;
                dateWhere[1] = "";
                dateWhere[2] = QuoteSqlValue(m.BeginDate);
                dateWhere[3] = "";
                dateWhere[4] = QuoteSqlValue(m.EndDate);
                dateWhere[5] = "";
                strWhere = string.Concat(dateWhere);
            }
            if (!string.IsNullOrEmpty(m.ExecuteUserId))
            {
                strWhere += string.Format("  and (case when F048+'' = '0' or F048+'' = '' then '' else F048+'' end)='{0}'", EscapeSqlValue(m.ExecuteUserId));
            }
            if (!string.IsNullOrEmpty(m.BTypeId))
            {
                // The quoted BTypeId is appended directly, with no connecting keyword.
                strWhere += "" + QuoteSqlValue(m.BTypeId) + "";
            }
            #endregion
            // GetSelectFirstValue receives the database name from ERPGetStatus, the text " and
            // UserId = " and m.Cmd. Its result is placed into the final query at sql[3].
            string CreateUserHasSysCSUserId = GetSelectFirstValue(ERPGetStatus(m), "", " and UserId = ", m.Cmd);
            string FollowUserHasSysCSUserId = string.Empty;
            string[] cmd = new string[2];
            cmd[0] = "";
            cmd[1] = "";
            // Both array entries are empty strings, so this holds only when m.Cmd is "", which
            // yields " AND UserId = ''". A null Cmd does not match.
            if (cmd.Contains(m.Cmd))
            {
                FollowUserHasSysCSUserId = string.Format(" AND UserId = '{0}'", EscapeSqlValue(m.Cmd));
            }
            // The final query reads: base select, follow-user clause, create-user value, then
            // strWhere.
            string[] sql = new string[7];
            sql[0] = "select * from sysCSUsers WHERE IsRest is not null and IsRest != ''";
            sql[1] = FollowUserHasSysCSUserId;
            sql[2] = "";
            sql[3] = CreateUserHasSysCSUserId;
            sql[4] = "";
            sql[5] = strWhere;
            sql[6] = "";
            string sqls = string.Concat(sql);
            // ERPGetStatus(m) is called again here to choose the connection.
            string Database = ERPGetStatus(m);
            return GetDataTableOut(StartConnection(Database), sqls, dt);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside quotes already in the format
        /// string. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Escapes like EscapeSqlValue and also adds the quotes, so "it's" becomes "'it''s'".
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return value == null ? null : "'" + value.Replace("'", "''") + "'";
        }
	}
}
