/*
 * Reads module-visibility, cutting-material, bluetooth-print and daily-production tables from a
 * SQL Server database chosen by DbName. Most queries address tables as DbName.dbo.Table. Methods
 * build SQL text, often around a caller-supplied WHERE fragment, and pass it with an optional
 * SqlParameter array to CreateTableToDbName. GetSQLStringBuilder, GetCyAndXwIdSql and
 * GetOrderBySql supply the builders and the condition and ordering fragments.
 * GetBelrator_BluetoothPrintStyleCYList also rewrites and deletes Belrator_BluetoothPrintStyle
 * rows before reading, so each call changes stored data.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class UpdateRalmevelCYDatabase
    {
        /// <summary>
        /// 返回主界面的显示与隐藏配置表 使用该配置表中的IsDisplayMaster字段确定是否改变显示与隐藏及位置
        /// </summary>
        /// <param name="DbName">默认UpdateRalmevel</param>
        /// <param name="XW">XW_ID号——登录者对应的ID号</param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_ModuleHideConfigMainCYH(string DbName, string XW)
        {
            // A null XW becomes empty, so the Length check below cannot throw and @XW is always
            // bound to a string.
            XW = XW ?? "";
            SqlParameter[] parameters = {
					new SqlParameter("@XW", XW)};
            StringBuilder sb = GetSQLStringBuilder();
            sb.Append("select * from " + DbName + ".dbo.Belrator_ModuleHideConfig");
            // XW is bound as @XW rather than concatenated. An empty XW returns every config row,
            // ordered by Px.
            if (XW.Length > 0)
            {
                sb.Append(" where XW_ID=@XW");
            }
            sb.Append(" order by Px");
            return CreateTableToDbName(DbName, sb.ToString(), parameters);
        }
        /// <summary>
        /// Same query as the Main variant, but with no ORDER BY, so rows come back in no guaranteed
        /// order.
        /// </summary>
        public static DataTable SqliteBelrator_ModuleHideConfigDetailCYH(string DbName, string XW)
        {
            XW = XW ?? "";
            SqlParameter[] parameters = {
					new SqlParameter("@XW", XW)};
            StringBuilder sb = GetSQLStringBuilder();
            sb.Append("select * from " + DbName + ".dbo.Belrator_ModuleHideConfig");
            if (XW.Length > 0)
                sb.Append(" where XW_ID=@XW");
            return CreateTableToDbName(DbName, sb.ToString(), parameters);
        }
        /// <summary>
        /// 裁床物料位置表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public static DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            // strWhere must not be null, because Length is read directly. An empty strWhere is
            // replaced by the fragment GetCyAndXwIdSql builds for "111113".
            if (strWhere.Length == 0)
                strWhere = GetCyAndXwIdSql("111113");

            // with(nolock) reads without shared locks, so rows still being written by other
            // sessions can appear in the result.
            string sql = "select * from " + DbName + ".dbo.Belrator_Latitude with(nolock) where " + strWhere;
            return CreateTableToDbName(DbName, sql);

        }

        /// <summary>
        /// 订单款号对照表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static DataTable GetBelrator_BillUserFieldCYList(string DbName, string strWhere)
        {
            // Same rule as the Latitude reader: a null strWhere throws here, and an empty one gets
            // the GetCyAndXwIdSql default.
            if (strWhere.Length == 0)
                strWhere = GetCyAndXwIdSql("111113");

            string sql = "select * from " + DbName + ".dbo.Belrator_BillUserField with(nolock) where " + strWhere;

            return CreateTableToDbName(DbName, sql);
        }
        public static DataTable GetBelrator_BluetoothPrintStyleCYList(string DbName, string strWhere)
        {
            StringBuilder sb = GetSQLStringBuilder();
            DbHelperSQL sql = CreateDbHelperSQL(DbName);
            //合并款号并查询重复
            sb.Append("update  " + DbName + ".dbo.Belrator_BluetoothPrintStyle set OrderAllNo=BillNo");
            // For rows whose OrderAllNo is shared by more than one row, OrderAllNo is rebuilt as
            // every matching non-empty BillNo followed by a comma, using FOR XML PATH('').
            // Wrapping both sides in commas matches whole tokens only, so "12" does not match
            // "123". Two rows with BillNo "A1" each become "A1,A1,".
            sb.Append(" update aaa set OrderAllNo=(select BillNo+',' from " + DbName + ".dbo.Belrator_BluetoothPrintStyle where BillNo<>'' and ','+aaa.OrderAllNo+',' like '%,'+BillNo+',%'FOR XML PATH(''))");
            sb.Append(" from " + DbName + ".dbo.Belrator_BluetoothPrintStyle aaa");
            sb.Append(" where ID in(select id from (SELECT id,OrderAllNo FROM " + DbName + ".dbo.Belrator_BluetoothPrintStyle A");
            sb.Append(" WHERE (SELECT COUNT(*) FROM " + DbName + ".dbo.Belrator_BluetoothPrintStyle WHERE A.OrderAllNo=OrderAllNo)>1)as a)");
            sql.ExcuteBySql(sb.ToString());
            sb = GetSQLStringBuilder();
            // SUBSTRING starting at 0 with length len(x) returns len(x)-1 characters. This drops
            // the trailing comma, so "A1,A1," becomes "A1,A1".
            sb.Append("update " + DbName + ".dbo.Belrator_BluetoothPrintStyle set OrderAllNo=(SUBSTRING(OrderAllNo, 0, len(OrderAllNo))) where OrderAllNo like '%,';");
            sql.ExcuteBySql(sb.ToString());
            //去重
            sb = GetSQLStringBuilder();
            // Deletes every row whose ID is not the maximum ID among rows with the same BillNo,
            // keeping one row per BillNo. Rows with a NULL BillNo match no row in the inner MAX,
            // so they are not deleted.
            sb.Append("delete a from " + DbName + ".dbo.Belrator_BluetoothPrintStyle a where ID in(select ID from " + DbName + ".dbo.Belrator_BluetoothPrintStyle as a");
            sb.Append(" where (ID <> (select max(ID) from " + DbName + ".dbo.Belrator_BluetoothPrintStyle as b where a.BillNo=b.BillNo)))");
            sql.ExcuteBySql(sb.ToString());

            // strWhere is spliced into the SQL text as a condition. @strWhere carries the same
            // value as a parameter, and an empty value becomes "0=0", which returns all rows.
            string where = strWhere ?? "";
            SqlParameter[] parameters = {
                    new SqlParameter("@strWhere", where)};
            if (where.Length == 0)
                where = "0=0";

            // GetOrderBySql supplies the ORDER BY for this table name after the caller's
            // condition.
            string sSql = " select * from " + DbName + ".dbo.Belrator_BluetoothPrintStyle with(nolock) where " + where + GetOrderBySql("Belrator_BluetoothPrintStyle");
            return CreateTableToDbName(DbName, sSql, parameters);
        }
        /// <summary>
        /// 领用标签-蓝牙打印 数据源
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public static DataTable GetBelrator_BluetoothPrintTeamCYList(string DbName, string strWhere)
        {
            // A null or empty strWhere becomes "0=0", returning the whole
            // Belrator_BluetoothPrintTeam table.
            string where3 = strWhere ?? "";
            SqlParameter[] parameters3 = {
                    new SqlParameter("@strWhere", where3)};
            if (where3.Length == 0)
                where3 = "0=0";

            string sSql = " select * from " + DbName + ".dbo.Belrator_BluetoothPrintTeam with(nolock) where " + where3;
            return CreateTableToDbName(DbName, sSql, parameters3);
        }

        /// <summary>
        /// 领用标签-蓝牙打印 数据源
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public static DataTable GetBelrator_BluetoothPrintTeamOfStyleCYList(string DbName, string strWhere)
        {
            // Same pattern as the team reader, applied to Belrator_BluetoothPrintTeamOfStyle.
            string where3 = strWhere ?? "";
            SqlParameter[] parameters3 = {
                    new SqlParameter("@strWhere", where3)};
            if (where3.Length == 0)
                where3 = "0=0";

            string sSql = " select * from " + DbName + ".dbo.Belrator_BluetoothPrintTeamOfStyle with(nolock) where " + where3;
            return CreateTableToDbName(DbName, sSql, parameters3);
        }

        /// <summary>
        ///  领用标签-蓝牙打印 数据源
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public static DataTable GetBelrator_BluetoothPrintTeamOfUserCYList(string DbName, string strWhere)
        {
            // Same pattern again, applied to Belrator_BluetoothPrintTeamOfUser.
            string where3 = strWhere ?? "";
            SqlParameter[] parameters3 = {
                    new SqlParameter("@strWhere", where3)};
            if (where3.Length == 0)
                where3 = "0=0";

            string sSql = " select * from " + DbName + ".dbo.Belrator_BluetoothPrintTeamOfUser with(nolock) where " + where3;
            return CreateTableToDbName(DbName, sSql, parameters3);
        }

        /// <summary>
        /// 返回当天生产的订单款号
        /// </summary>
        /// <param name="DbName">默认UpdateRalmevel</param>
        /// <param name="XW">XW_ID号——登录者对应的ID号</param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_DailyStyleCYH(string DbName, string XW)
        {
            // An empty XW selects every row through "0=0". Otherwise the condition comes from
            // GetCyAndXwIdSql, given "111113", XW and a "not in" joining fragment.
            XW = string.IsNullOrEmpty(XW) ? "0=0" : GetCyAndXwIdSql("111113", XW, "'') not in ('");
            // The table name is unqualified, unlike the DbName.dbo reads above, so it resolves in
            // whatever database the connection opens. CONVERT style 23 renders NowTime as
            // yyyy-mm-dd, but grouping uses the full NowTime, so times on the same day stay
            // separate rows. isnull turns an all-NULL CutNumber group into 0, and OrderAllNo_New
            // is returned under the name OrderAllNo.
            string sqlTable = "select CONVERT(varchar(100), NowTime, 23) NowTime,OrderAllNo_New as OrderAllNo,Style_id,StyleNo ,StyleName ,MarkNo ,MarkColor ,BillNo ,isnull( sum(CutNumber),0) CutNumber " +
                              "from Belrator_DailyStyle " +
                              " where  " + XW + @" 
                              group by  NowTime,OrderAllNo,OrderAllNo_New,Style_id,StyleNo ,StyleName ,MarkNo ,MarkColor ,BillNo";
            return CreateTableToDbName(DbName, sqlTable);
        }
        /// <summary>
        /// 返回当天生产的订单款号 裁剪类别及字段类型=操作者姓名
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="XW">登录者对应的ID号——指定，用于跟踪</param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_DailyStyleFieldCYH(string DbName, string XW)
        {
            // Same filter as the daily-style reader. This variant returns OrderAllNo and
            // OrderAllNo_New side by side and splits the sums per OperName.
            XW = string.IsNullOrEmpty(XW) ? "0=0" : GetCyAndXwIdSql("111113", XW, "'') not in ('");
            string sqlTable = "select CONVERT(varchar(100), NowTime, 23) NowTime ,OrderAllNo ,OrderAllNo_New,Style_id,StyleNo ,StyleName ,MarkNo ,MarkColor ,BillNo  ,isnull( sum(CutNumber),0) CutNumber,OperName "+
                              "from Belrator_DailyStyle " +
                              " where " + XW + @" 
                              group by  NowTime,OrderAllNo,OrderAllNo_New,Style_id,StyleNo ,StyleName ,MarkNo ,MarkColor ,BillNo,OperName";
            return CreateTableToDbName(DbName, sqlTable);
        }
        /// <summary>
        /// 返回当天生产的订单款号 裁剪类别及字段类型=操作者姓名
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="XW">登录者对应的ID号——指定，用于跟踪</param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_DailyStyleOfUserCYH(string DbName,string XW)
        {
            // Same as the daily-style reader, with the CutNumber sums split per OperUser.
            XW = string.IsNullOrEmpty(XW) ? "0=0" : GetCyAndXwIdSql("111113", XW, "'') not in ('");
            string sqlTable = "select CONVERT(varchar(100), NowTime, 23) NowTime,OrderAllNo_New as OrderAllNo,Style_id,StyleNo ,StyleName ,MarkNo ,MarkColor ,BillNo  ,isnull( sum(CutNumber),0) CutNumber,OperUser " +
                              "from Belrator_DailyStyle " +
                              " where " + XW + @" 
                              group by  NowTime,OrderAllNo,OrderAllNo_New,Style_id,StyleNo ,StyleName ,MarkNo ,MarkColor ,BillNo,OperUser";
            return CreateTableToDbName(DbName, sqlTable);
        }
        /// <summary>
        /// 返回当天抓付款账户资料 使用订单款号的
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="XW">登录者对应的ID号——指定，用于跟踪</param>
        /// <returns></returns>
        public static DataTable SqliteBelrator_GraspPayAccountInfoCYH(string DbName, string XW)
        {
            // The same XW rule selects brimetor_GraspPayAccountInfo rows. The GROUP BY lists every
            // selected column, so fully identical rows collapse into one row.
            XW = string.IsNullOrEmpty(XW) ? "0=0" : GetCyAndXwIdSql("111113", XW, "'') not in ('");
            string sqlTable = "select Id ,OperUser ,Ststus ,etime ,RemitCustomer ,RemitObject ,RemitType ,SortType_id ,CustomerGrade ,OrderClose ,OtherExpenses ,Scheduler ,etime ,EditAdd ,FinanceComfirm ,FinanceConfirmer ,CheckAdd ,CheckConfirm ,CheckConfirmer ,OrderWages ,WagesRate " +
                              "from brimetor_GraspPayAccountInfo " +
                              " where " +XW + @" 
                              group by  Id ,OperUser ,Ststus ,etime ,RemitCustomer  ,RemitObject ,RemitType ,SortType_id ,CustomerGrade ,OrderClose ,OtherExpenses ,Scheduler ,etime ,EditAdd ,FinanceComfirm ,FinanceConfirmer ,CheckAdd ,CheckConfirm ,CheckConfirmer ,OrderWages ,WagesRate";
            return CreateTableToDbName(DbName, sqlTable);
        }
    }
}
