/*
 * Reads rights, limit and classification rows for the phone interface from SQL Server views and
 * returns each result as a DataTable. Every query runs against a sharded database context resolved
 * from DbName through GetEnumText on the UserID type. The seven type-right methods delegate to
 * Belrator_Right, which runs through Dapper; the other methods build their SQL and pass it to
 * Execute.ExecuteDatatable. Most filters keep rows whose XW or UserID equals a fixed string of
 * eights, alongside rows for the caller's values, and several methods replace blank arguments with
 * that same string. AddInParameters turns a comma-separated XW list into numbered parameters for
 * IN clauses.
 */
namespace DBUtility.PhoneInterface
{
    using Dapper;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;

    public partial class UpdateRalmevelCYDatabase
    {
        /// <summary>
        /// Blank XW and LoginID are replaced with the string of eights, so both parameters always
        /// carry a value. With a blank LoginID, the first branch of the query then matches only
        /// rows whose UserID is that string.
        /// </summary>
        public static DataTable SqliteBelrator_UserLimitMainCYH(string DbName, string XW, string LoginID)
        {
            if (string.IsNullOrWhiteSpace(XW))
            {
                XW = "888" + "88888888888888888888888888888888";
            }
            if (string.IsNullOrWhiteSpace(LoginID))
            {
                LoginID = "888" + "88888888888888888888888888888888";
            }
            SqlParameter[] param = new SqlParameter[] {
            new SqlParameter("@XW", XW),
            new SqlParameter("@LoginID", LoginID)
         };
            // UNION merges three sets and drops duplicate rows: rows for the string-of-eights user
            // or the caller, enabled rows whose EndDate has passed, and enabled rows whose
            // StartDate is still ahead. The outer XW filter applies to all three sets, so dated
            // rows come back only for the caller's XW or the string-of-eights XW.
            string sql = "" + "SELECT * FROM   ( SELECT *          FROM    View_UserLimitCYH          WHERE    UserID LIKE '888" + "88888888888888888888888888888888' OR UserID = @LoginID          UNION          SELECT *          FROM    View_UserLimitCYH          WHERE    IfEnable = '1'               AND EndDate < GETDATE()          UNION          SELECT *          FROM    View_UserLimitCYH          WHERE    IfEnable = '1'          AND StartDate > GETDATE() ) temp WHERE   XW = @XW      OR XW LIKE '888" + "88888888888888888888888888888888'";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql, param);
        }

        public static DataTable SqliteBelrator_BillNameCYH(string DbName, string XW)
        {
            // Returns every row of the view with a constant Flag column of 1 and no WHERE filter.
            string sql = "" + "SELECT  * ,1 AS Flag    FROM   View_BillNameCYH";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql);
        }

        public static DataTable SqliteBelrator_UnitsCYH(string DbName, string XW)
        {
            if (string.IsNullOrWhiteSpace(XW))
            {
                XW = "888" + "88888888888888888888888888888888";
            }
            List<SqlParameter> param = new List<SqlParameter>();
            // Example: XW "A, 'B'" becomes @XW0 = "A" and @XW1 = "B", giving "... OR XW IN
            // (@XW0,@XW1)". A whitespace-only XW has already been replaced, so the IN list then
            // holds only the string of eights.
            string sql = string.Format("" + "SELECT  * ,1 AS Flag FROM   View_UnitsCYH WHERE  XW = '888" + "88888888888888888888888888888888' OR XW IN ({0})", AddInParameters(XW, param));
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql, param.ToArray());
        }

        /// <summary>
        /// Splits values on commas and trims whitespace, then single quotes, from each piece. It
        /// adds one SqlParameter per piece and returns the parameter names joined by commas for an
        /// IN list. An empty string still yields one parameter with an empty value. A null argument
        /// would fail at Split, which is why callers replace null or blank XW first.
        /// </summary>
        private static string AddInParameters(string values, List<SqlParameter> param)
        {
            List<string> names = new List<string>();
            foreach (string item in values.Split(','))
            {
                // Naming by param.Count rather than a loop index keeps names unique even when the
                // list already holds parameters.
                string name = "@XW" + param.Count;
                param.Add(new SqlParameter(name, item.Trim().Trim('\'')));
                names.Add(name);
            }
            return string.Join(",", names.ToArray());
        }

        public static DataTable SqliteBelrator_PriceTypeCYH(string DbName, string XW)
        {
            // Same shape as the bill-name query: the whole view, with Flag set to 1.
            string sql = "" + "SELECT  * ,1 AS Flag FROM   View_PriceTypeCYH";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql);
        }

        /// <summary>
        /// The seven type-right wrappers differ only in the view name they pass to Belrator_Right.
        /// </summary>
        public static DataTable SqliteBelrator_BTypeRightCYH(string DbName, string XW, string LoginId)
        {
            return Belrator_Right(DbName, XW, LoginId, "View_TypeNameRight");
        }

        public static DataTable SqliteBelrator_ETypeRightCYH(string DbName, string XW, string LoginId)
        {
            return Belrator_Right(DbName, XW, LoginId, "View_ETypeNameRight");
        }

        public static DataTable SqliteBelrator_PTypeRightCYH(string DbName, string XW, string LoginId)
        {
            return Belrator_Right(DbName, XW, LoginId, "View_PTypeNameRight");
        }

        public static DataTable SqliteBelrator_KTypeRightCYH(string DbName, string XW, string LoginId)
        {
            return Belrator_Right(DbName, XW, LoginId, "View_KTypeNameRight");
        }

        public static DataTable SqliteBelrator_ATypeRightCYH(string DbName, string XW, string LoginId)
        {
            return Belrator_Right(DbName, XW, LoginId, "View_ATypeNameRight");
        }

        public static DataTable SqliteBelrator_STypeRightCYH(string DbName, string XW, string LoginId)
        {
            return Belrator_Right(DbName, XW, LoginId, "View_STypeNameRight");
        }

        public static DataTable SqliteBelrator_DTypeRightCYH(string DbName, string XW, string LoginId)
        {
            return Belrator_Right(DbName, XW, LoginId, "View_DTypeNameRight");
        }

        /// <summary>
        /// Runs a COUNT query first and fetches rows only when the count is positive. Otherwise it
        /// returns a new DataTable with no columns. Both queries use the same filter text and the
        /// same parameter object.
        /// </summary>
        private static DataTable Belrator_Right(string DbName, string XW, string LoginId, string TableName)
        {
            DataTable dt = new DataTable();
            try
            {
                string where = string.Empty;
                string and = string.Empty;
                // A blank LoginId adds IfEnable=1 to the filter.
                if (string.IsNullOrWhiteSpace(LoginId))
                {
                    and = "AND IfEnable=1";
                }
                // This check runs after the LoginId check, so when both arguments are blank,
                // IfEnable=0 wins.
                if (string.IsNullOrWhiteSpace(XW))
                {
                    and = "AND IfEnable=0";
                }
                // Dapper binds @XW and @LoginId by property name from this anonymous object.
                // TableName and the IfEnable clause are formatted into the SQL text instead.
                var dcXWLoginId = new
                {
                    XW = XW,
                    LoginId = LoginId
                };
                // The context is disposed when the using block ends, so both queries share one
                // context. In the filter, AND binds tighter than OR: string-of-eights UserID rows
                // pass whatever their dates, while LoginId rows pass only while today lies between
                // StartDate and EndDate.
                using (var context = DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)))
                {
                    where = string.Format(@"
                              SELECT COUNT(*) FROM {0} WHERE 1=1
                                    AND XW=@XW AND 
                                    ((UserID LIKE '888" + "88888888888888888888888888888888') OR UserID=@LoginId AND StartDate<=GETDATE() AND EndDate>=GETDATE()) {1}", TableName, and);
                    // A count of zero skips the second query, leaving dt as the empty table
                    // created above.
                    int result = DapperExtensions.ExecuteSingle<int>(context, (int)CommandType.Text, where, dcXWLoginId);
                    if (result > 0)
                    {
                        where = string.Format(@"
                                                SELECT *,1 AS Flag FROM dbo.{0} WHERE 1=1
                                                          AND XW=@XW AND 
                                                          ((UserID LIKE '888" + "88888888888888888888888888888888') OR UserID=@LoginId AND StartDate<=GETDATE() AND EndDate>=GETDATE())  {1}", TableName, and);
                        // Repeats the count filter with a dbo.-qualified view and adds a constant
                        // Flag column.
                        dt = context.QueryOne<DataTable>(where, dcXWLoginId);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged with the view name and swallowed. Because dt is assigned
                // only after a successful fetch, the caller receives an empty table instead of an
                // exception.
                DeBug.WriteLogPhone(string.Format("SqliteBelrator_{0}: {1}", TableName, exception));
            }
            return dt;
        }

        public static DataTable SqliteBelrator_AutoSignSetCYH(string DbName, string XW)
        {
            // Null becomes an empty string before AddInParameters splits XW. A blank input
            // therefore binds a single empty-valued parameter, and the literal string of eights in
            // the WHERE clause supplies its own rows.
            if (XW == null)
            {
                XW = "";
            }
            List<SqlParameter> list = new List<SqlParameter>();
            string names = AddInParameters(XW, list);
            SqlParameter[] param = list.ToArray();
            if (string.IsNullOrWhiteSpace(XW))
            {
                XW = "888" + "88888888888888888888888888888888";
            }
            string sql = "SELECT *,1Flag\r\n                                    FROM   View_AutoSignSetCYH\r\n                                    WHERE  XW = '888" + "88888888888888888888888888888888' OR XW IN (" + names + ")";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql, param);
        }

        /// <summary>
        /// Same union-and-filter shape as SqliteBelrator_UserLimitMainCYH, against the price-limit
        /// view. Blank arguments are replaced with the string of eights.
        /// </summary>
        public static DataTable SqliteBelrator_UserPriceLimitCYH(string DbName, string XW, string LoginId)
        {
            if (string.IsNullOrWhiteSpace(XW))
            {
                XW = "888" + "88888888888888888888888888888888";
            }
            if (string.IsNullOrWhiteSpace(LoginId))
            {
                LoginId = "888" + "88888888888888888888888888888888";
            }
            SqlParameter[] param = new SqlParameter[] {
            new SqlParameter("@XW", XW),
            new SqlParameter("@LoginID", LoginId)
         };
            string sql = "" + "SELECT * FROM   ( SELECT *          FROM    View_UserPriceLimitCYH          WHERE    UserID LIKE '888" + "88888888888888888888888888888888' OR UserID = @LoginID          UNION          SELECT *          FROM    View_UserPriceLimitCYH          WHERE    IfEnable = '1'               AND EndDate < GETDATE()          UNION          SELECT *          FROM    View_UserPriceLimitCYH          WHERE    IfEnable = '1'          AND StartDate > GETDATE() ) temp WHERE   XW = @XW      OR XW LIKE '888" + "88888888888888888888888888888888'";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql, param);
        }

        public static DataTable SqliteBelrator_PtypeClassCYH(string DbName, string XW)
        {
            // Null becomes an empty string before @XW is built.
            if (XW == null)
            {
                XW = "";
            }
            // @XW takes the caller's XW before the blank check below, so an empty input binds "".
            // IN (@XW) compares XW against that whole string as a single value, alongside the
            // literal string of eights.
            SqlParameter[] param = new SqlParameter[] { 
            new SqlParameter("@XW", XW)
         };
            if (string.IsNullOrWhiteSpace(XW))
            {
                XW = "888" + "88888888888888888888888888888888";
            }
            string sql = "SELECT *,1Flag\r\n                                    FROM   View_PtypeClassCYH\r\n                                    WHERE  XW = '888" + "88888888888888888888888888888888' OR XW IN (@XW)";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql, param);
        }

        /// <summary>
        /// Same filter as SqliteBelrator_PtypeClassCYH, against the related-class view.
        /// </summary>
        public static DataTable SqliteBelrator_PtypeClass_RelatedCYH(string DbName, string XW)
        {
            if (XW == null)
            {
                XW = "";
            }
            SqlParameter[] param = new SqlParameter[] { 
            new SqlParameter("@XW", XW)
         };
            if (string.IsNullOrWhiteSpace(XW))
            {
                XW = "888" + "88888888888888888888888888888888";
            }
            string sql = "SELECT *,1Flag\r\n                                    FROM   View_PtypeClass_RelatedCYH\r\n                                    WHERE  XW = '888" + "88888888888888888888888888888888' OR XW IN (@XW)";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql, param);
        }

        /// <summary>
        /// Same filter as SqliteBelrator_PtypeClassCYH, against the collection view.
        /// </summary>
        public static DataTable SqliteBelrator_PtypeCollectionCYH(string DbName, string XW)
        {
            if (XW == null)
            {
                XW = "";
            }
            SqlParameter[] param = new SqlParameter[] { 
            new SqlParameter("@XW", XW)
         };
            if (string.IsNullOrWhiteSpace(XW))
            {
                XW = "888" + "88888888888888888888888888888888";
            }
            string sql = "" + "SELECT *,1 Flag FROM   View_PtypeCollectionCYH WHERE  XW = '888" + "88888888888888888888888888888888' OR XW IN (@XW)";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql, param);
        }

        /// <summary>
        /// IsNullOrEmpty lets whitespace-only input reach the else branch. The "','" join makes the
        /// string of eights the first IN entry. Example: "A,B" becomes "888…','A,B". Splitting
        /// gives "888…'", "'A" and "B", and trimming quotes yields three parameters: the string of
        /// eights, A and B.
        /// </summary>
        public static DataTable SqliteBelrator_BTypeClassCYH(string DbName, string XW)
        {
            if (string.IsNullOrEmpty(XW))
            {
                XW = "888" + "88888888888888888888888888888888";
            }
            else
            {
                XW = "888" + "88888888888888888888888888888888" + "','" + XW;
            }
            List<SqlParameter> param = new List<SqlParameter>();
            string sql = "" + "SELECT *,1Flag FROM View_BTypeClassCYH WHERE XW IN (" + AddInParameters(XW, param) + ")";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql, param.ToArray());
        }

        /// <summary>
        /// Builds the IN list the same way as SqliteBelrator_BTypeClassCYH, against the area view.
        /// </summary>
        public static DataTable SqliteBelrator_BTypeAreaCYH(string DbName, string XW)
        {
            if (string.IsNullOrEmpty(XW))
            {
                XW = "888" + "88888888888888888888888888888888";
            }
            else
            {
                XW = "888" + "88888888888888888888888888888888" + "','" + XW;
            }
            List<SqlParameter> param = new List<SqlParameter>();
            string sql = "" + "SELECT *,1Flag FROM View_BTypeAreaCYH WHERE XW IN (" + AddInParameters(XW, param) + ")";
            return Execute.ExecuteDatatable(DbContext.GetDbContextBySharding(typeof(UserID).GetEnumText(DbName)), CommandType.Text, sql, param.ToArray());
        }
    }
}
