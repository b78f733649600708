using System;
using System.Data;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 权限分组添加按钮
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName, string LoginID)
        {
            // 添加动态权限分组信息
            string sqlInsertLimitGroup = StringResources.GetString(539002);
            object[] paras = {
                                    EscapeSqlValue(limitCode),
                                    EscapeSqlValue(limitName),
                                    EscapeSqlValue(comment),
                                    DateTime.Now.ToString()
                                   };
            string sqlInsertLimitGroupCmd =
                String.Format(sqlInsertLimitGroup, paras);
            bool isSuccess = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sqlInsertLimitGroupCmd) > 0;
            if (isSuccess)
            {
                string sqlAssignUser =
                    String.Format(StringResources.GetString(3967948), EscapeSqlValue(limitCode), EscapeSqlValue(LoginID));
                DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sqlAssignUser);
            }
            return isSuccess;
        }

        /// <summary>
        /// 权限分组添加按钮
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <returns></returns>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // 判断该角色是否已被配置
            string sqlLimitIsExist =
                String.Format(StringResources.GetString(540430), EscapeSqlValue(limitCode), EscapeSqlValue(limitName), EscapeSqlValue(LimitId));
            return (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(sqlLimitIsExist) > 0;
        }

        /// <summary>
        /// 权限分组快速配置权限
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(StringResources.GetString(540660));
            string sql = sbSql.ToString();
            return DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 权限分组配置Tab配置权限
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(String.Format(StringResources.GetString(540806), EscapeSqlValue(id),
                StringResources.GetString(540915)));
            string sql = sbSql.ToString();
            return DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 权限分组配置Tab配置权限
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder ParameStr = new StringBuilder();
            if (limitType == StringResources.GetString(540984))
            {
                ParameStr.Append(String.Concat(new[] {
                     StringResources.GetString(540991),
                     EscapeSqlValue(limitValue),
                     StringResources.GetString(511223),
                     DateTime.Now.ToString(StringResources.GetString(64649)),
                     StringResources.GetString(541078),
                     EscapeSqlValue(userid),
                     StringResources.GetString(518541) }));
            }
            else
            {
                ParameStr.Append(String.Concat(new[] {
                     StringResources.GetString(540991),
                     EscapeSqlValue(limitValue),
                     StringResources.GetString(511223),
                     DateTime.Now.ToString(StringResources.GetString(64649)),
                     StringResources.GetString(541078),
                     EscapeSqlValue(userid),
                     StringResources.GetString(541113),
                     EscapeSqlValue(limitType),
                     StringResources.GetString(321502) }));
            }
            return ParameStr.ToString();
        }

        /// <summary>
        /// 权限分组快速配置权限
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
        }

        /// <summary>
        /// 物流配置商用户权限查询
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(String.Concat(new[] {
                StringResources.GetString(541148),
                EscapeSqlValue(userid),
                StringResources.GetString(541600),
                EscapeSqlValue(userid),
                StringResources.GetString(541940) }));
            string sql = sbSql.ToString();
            return DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 更新物流配置商用户权限
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="pricetypeid"></param>
        /// <param name="pricetypename"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid,
            string pricetypename, string operation, string DBName)
        {
            StringBuilder ParameStr = new StringBuilder();
            if (operation == StringResources.GetString(542045))
            {
                ParameStr.Append(String.Concat(new[] {
                     StringResources.GetString(542056),
                     EscapeSqlValue(userid),
                     StringResources.GetString(64599),
                     EscapeSqlValue(pricetypeid),
                     StringResources.GetString(64599),
                     EscapeSqlValue(pricetypename),
                     StringResources.GetString(64599),
                     DateTime.Now.ToString(StringResources.GetString(64649)),
                     StringResources.GetString(322555) }));
            }
            else
            {
                ParameStr.Append(String.Concat(new[] {
                     StringResources.GetString(542236),
                     EscapeSqlValue(userid),
                     StringResources.GetString(542341),
                     EscapeSqlValue(pricetypeid),
                     StringResources.GetString(321502) }));
            }
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(ParameStr.ToString());
        }

        /// <summary>
        /// 复制权限
        /// </summary>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(String.Format(StringResources.GetString(542376), where,
                StringResources.GetString(542966)));
            string sql = sbSql.ToString();
            return DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[0];
        }

#if false // repeat of PunchListQuery.SaleReportPriceList.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
