using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 校验往来帐表手机号是否已经存在
        /// </summary>
        /// <param name="btypeid">往来单位id</param>
        /// <param name="mobile">手机号</param>
        /// <returns></returns>
        public override bool CheckMobileWhenUpdateBtype(string btypeid, string mobile, string DBName)
        {
            string sqlWhere = "";
            // When updating, the partner's own row is excluded so its current number doesn't count
            // as a duplicate. With no id, as for a new partner, every row is checked.
            if (!string.IsNullOrEmpty(btypeid))
            {
                sqlWhere = " AND TypeID !='" + EscapeSqlLiteral(btypeid) + "'";
            }
            // An empty mobile number is reported as free without querying, so partners with no
            // number never clash with each other.
            if (string.IsNullOrEmpty(mobile))
            {
                return true;
            }

            // Deleted rows are ignored. True means no other active row holds this number.
            if (Convert.ToInt32(SqlHelper.GetSingle(DbHelperSQL.GetSqlStringByDBName(DBName), CommandType.Text, "SELECT COUNT(1) MobileTel FROM T_BaseType WHERE MobileTel = '" + EscapeSqlLiteral(mobile) + "' AND isDelete = 0" + sqlWhere)) > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 基础资料保存时判断是否需要更新账套基础资料基础资料版本
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="typeid"></param>
        public new static void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
            // Every save sets this partner's UpdateTag to one more than the highest tag in the
            // whole table, so the newest change always carries the top version. With a highest tag
            // of 7 the row gets 8. If no row has a tag yet, it gets 1.
            string sql = "UPDATE T_BaseType Set UpdateTag=(select (CASE WHEN MAX(UpdateTag) is null THEN 1 ELSE MAX(UpdateTag)+1 END) from T_BaseType a) where 1 = 1 AND TypeId = '" + EscapeSqlLiteral(typeid) + "'";
            var ret = SqlHelper.ExecuteSql(DbHelperSQL.GetSqlStringByDBName(DbName), sql);
        }

        public override DataTable GetBtypeidToSelect(string DBName)
        {
            return SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), "SELECT typeid FROM T_BaseType WHERE IsDelete=0").Tables[0];
        }

        /// <summary>
        /// 获取往来账户数据
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="loginid"></param>
        /// <param name="lode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBtypeFinishTableList(int page, int pagesize, ref DataTable count, string begindate, string enddate, string loginid, string lode, string DBName)
        {
            string CalDateSign = CalDateColumn.AddAlias();
            DataTable dt = SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), "SELECT TOP 1 CalDate FROM T_SYSPARA").Tables[0];
            int dateType = 0;
            // A CalDate setting of 2 makes the partner-table filter use the calculation date
            // column instead of the stock date column.
            if (dt.Rows.Count > 0 && dt.Rows[0]["CalDate"].CInt() == 2)
            {
                dateType = 1;
            }
            string w1 = "";
            string w2 = "";
            string w3 = "";
            // The date range is applied only when both bounds are given. One bound alone filters
            // nothing.
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                if (dateType == 1)
                {
                    w1 += string.Format(" AND ({0})", Query.DateFormat(CalDateSign, EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate)));
                }
                else
                {
                    w1 += string.Format(" AND ({0})", Query.DateFormat(AStockDateColumnBill, EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate)));
                }
                // The other two filters always use their own bill date columns, whatever the
                // CalDate setting.
                w2 += string.Format(" AND ({0})", Query.DateFormat(PStockDateColumnBill, EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate)));
                w3 += string.Format(" AND ({0})", Query.DateFormat(ChargeDateColumnBill, EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate)));
            }
            // The employee and level filters go only into w1. w2 and w3 are never narrowed by
            // them.
            if (!string.IsNullOrEmpty(loginid))
            {
                w1 += string.Format(" AND {0}='{1}'", "T_BaseType.EmployeeID", EscapeSqlLiteral(loginid));
            }
            if (!string.IsNullOrEmpty(lode))
            {
                w1 += string.Format(" AND {0}='{1}'", "T_BaseType.CodeLevels", EscapeSqlLiteral(lode));
            }
            // The count query and the page query get the same w1 to w3, so the total matches the
            // pages.
            string str = string.Format(StringResource.GetBtypeFinishTableList, w1, w2, w3);
            count = SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), str).Tables[0];

            string sql = string.Format(StringResource.GetBtypeFinishTableList3, w1, w2, w3, pagesize, page);

            return SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 获取库存商品基础数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStockAll(string DBName)
        {
            return SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), "SELECT SbarCode FROM T_BarCode WHERE SbarCode IS NOT NULL").Tables[0];
        }

        public override DataTable GetEmployeeAll(string DBName)
        {
            return SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), "SELECT TypeID,FullName FROM T_BaseType WHERE TypeFlag=1 AND IsDelete=0").Tables[0];
        }

        public override DataTable GetMoneyBillTableList(string beginbilldate, string endbilldate, string beginusedate, string endusedate, string loginid, string btypeid, string moneyname, string ExplainName, string billtypeid, string state, string atypeid, string accountid, int page, int pagesize, ref int count, string DBName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(beginbilldate) && !string.IsNullOrEmpty(endbilldate))
            {
                where += string.Format(StringResource.billwherebill, EscapeSqlLiteral(beginbilldate), EscapeSqlLiteral(endbilldate));
            }
            if (!string.IsNullOrEmpty(beginusedate) && !string.IsNullOrEmpty(endusedate))
            {
                where += string.Format(StringResource.billwhereuse, EscapeSqlLiteral(beginusedate), EscapeSqlLiteral(endusedate));
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                where += string.Format(" AND {0}='{1}'", ChagedEmployeeID, EscapeSqlLiteral(loginid));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                where += string.Format(" AND {0}='{1}'", ChargeTypeBillID, EscapeSqlLiteral(btypeid));
            }
            if (!string.IsNullOrEmpty(moneyname))
            {
                where += string.Format(StringResource.billwhereMName, EscapeSqlLiteral(moneyname));
            }
            if (!string.IsNullOrEmpty(ExplainName))
            {
                where += string.Format(StringResource.billwhereExplainName, EscapeSqlLiteral(ExplainName));
            }
            if (!string.IsNullOrEmpty(billtypeid))
            {
                where += string.Format(" AND {0}='{1}'", ChargeBillTypeID, EscapeSqlLiteral(billtypeid));
            }
            if (!string.IsNullOrEmpty(state))
            {
                where += string.Format(" AND {0}='{1}'", ChargeStateBillID, EscapeSqlLiteral(state));
            }
            if (!string.IsNullOrEmpty(atypeid))
            {
                where += string.Format(" AND {0}='{1}'", ChargeAtypeDetailID, EscapeSqlLiteral(atypeid));
            }
            if (!string.IsNullOrEmpty(accountid))
            {
                where += string.Format(" AND {0}='{1}'", ChargeAccountDetailID, EscapeSqlLiteral(accountid));
            }
            // count is the number of rows the count query returns with the same filter text as the
            // page query.
            count = SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), StringResource.GetMoneybillListCount + where).Tables[0].Rows.Count;
            // The placeholders are pagesize, then the filter, then page.
            return SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), string.Format(StringResource.GetmoneybillList, pagesize, where, page)).Tables[0];
        }

        public override string GetTypeIDByUserCode(string usercode, string DBName)
        {
            return SqlHelper.GetSingle(DbHelperSQL.GetSqlStringByDBName(DBName), string.Format(StringResource.GetTypeIDByUserCode, EscapeSqlLiteral(usercode))).CString();
        }

        public override int GetTypeIDByUserCode(string busercode, string logincode, string fullname, string DBName)
        {
            // The result is unboxed straight to int, so the query must return a non-null integer.
            return (int)SqlHelper.GetSingle(DbHelperSQL.GetSqlStringByDBName(DBName), string.Format(StringResource.GetTypeIDByUserCode3, EscapeSqlLiteral(busercode), EscapeSqlLiteral(fullname), EscapeSqlLiteral(logincode)));
        }

        public override int GetNumByBUserCode(string busercode, string DBName)
        {
            // This uses the same TypeFlag and IsDelete filter as GetEmployeeAll.
            return (int)SqlHelper.GetSingle(DbHelperSQL.GetSqlStringByDBName(DBName), "select count(1) from t_basetype where TypeFlag = 1 and isdelete = 0 and UserCode = '" + EscapeSqlLiteral(busercode) + "'");
        }

#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            // Single quotes are doubled so the value stays inside a quoted SQL literal, for
            // example a'b becomes a''b. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
