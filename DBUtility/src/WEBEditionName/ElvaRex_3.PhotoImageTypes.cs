/*
 * Builds SQL text for photo image types from string resources filled with escaped arguments, and
 * runs it through the web SQL helper that DtHelper.GetWebSQLHelper returns for the given database
 * name. GetPhotoQueryList runs a count statement and then a page statement that share one filter
 * string. UpdataTypeName calls IsImgType first and writes only when that check returns false.
 * deleteImgData may append a second statement, so both run in a single ExecuteSql call. Each
 * method fetches a fresh helper per query.
 */
namespace DBUtility.WEBEditionName
{
    using Holders;
    using System;
    using System.Data;

    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Builds one filter string and one replacement fragment, then places both twice into each
        /// of two assembled statements. The page statement also gets a row window. The page value
        /// is used as an offset, not as a page number.
        /// </summary>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            string strWhere = "";
            // Each optional filter is appended only when its emptiness flag equals the constant.
            // Fragments are joined with no separator in the order bdate, edate, btypeid, etypeid,
            // imagetype, so each resource fragment must carry its own joining text.
            if ((string.IsNullOrEmpty(bdate) ? 1 : 0) == IntConstants.Get(166800))
            {
                strWhere = SingleArgFormatter.Format(StringResources.GetString(720630), EscapeSqlText(bdate));
            }
            if ((string.IsNullOrEmpty(edate) ? 1 : 0) == IntConstants.Get(166804))
            {
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(720709), EscapeSqlText(edate));
            }
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(166808))
            {
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(720790), EscapeSqlText(btypeid));
            }
            if ((string.IsNullOrEmpty(etypeid) ? 1 : 0) == IntConstants.Get(166812))
            {
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(720833), EscapeSqlText(etypeid));
            }
            if ((string.IsNullOrEmpty(imagetype) ? 1 : 0) == IntConstants.Get(166816))
            {
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(720874), EscapeSqlText(imagetype));
            }
            string replace = string.Empty;
            // chk1 is compared with a resource string to choose one of two fragments. The chosen
            // fragment is inserted twice in both statements.
            if (chk1 == StringResources.GetString(35515))
            {
                replace = StringResources.GetString(720925);
            }
            else
            {
                replace = StringResources.GetString(720956);
            }
            // string.Concat joins the pieces in index order, so the statement layout follows the
            // index constants, not the order of these assignments.
            string[] textArray1 = new string[IntConstants.Get(166820)];
            textArray1[IntConstants.Get(166824)] = StringResources.GetString(720989);
            textArray1[IntConstants.Get(166828)] = replace;
            textArray1[IntConstants.Get(166832)] = StringResources.GetString(721849);
            textArray1[IntConstants.Get(166836)] = strWhere;
            textArray1[IntConstants.Get(166840)] = StringResources.GetString(2535213);
            textArray1[IntConstants.Get(166844)] = replace;
            textArray1[IntConstants.Get(166848)] = StringResources.GetString(722504);
            int startIndex = IntConstants.Get(166852);
            // Both bounds are page plus something. For example, with page 20 and pagesize 10, the
            // upper bound is 30 and the lower bound is 20 plus the constant.
            int rowFrom = page + IntConstants.Get(166856);
            textArray1[startIndex] = rowFrom.ToString();
            textArray1[IntConstants.Get(166860)] = StringResources.GetString(610560);
            int endIndex = IntConstants.Get(166864);
            int rowTo = page + pagesize;
            textArray1[endIndex] = rowTo.ToString();
            string sql = string.Concat(textArray1);
            string[] textArray2 = new string[IntConstants.Get(166868)];
            textArray2[IntConstants.Get(166872)] = StringResources.GetString(722561);
            textArray2[IntConstants.Get(166876)] = replace;
            textArray2[IntConstants.Get(166880)] = StringResources.GetString(723201);
            textArray2[IntConstants.Get(166884)] = strWhere;
            textArray2[IntConstants.Get(166888)] = StringResources.GetString(2535262);
            textArray2[IntConstants.Get(166892)] = replace;
            textArray2[IntConstants.Get(166896)] = StringResources.GetString(723842);
            string str4 = string.Concat(textArray2);
            // The count query runs first. count becomes the number of rows it returns, not a value
            // read from a column.
            DataTable countTable = Holders.DtHelper.GetWebSQLHelper(DBName).Query(str4).Tables[IntConstants.Get(166900)];
            count = countTable.Rows.Count;
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(166904)];
        }

        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            string format = StringResources.GetString(724600);
            DateTime now = DateTime.Now;
            // Escaped isstop and typeusercode fill the format along with the current local time,
            // written with a resource date pattern.
            string sql = string.Format(format, EscapeSqlText(isstop), EscapeSqlText(typeusercode), now.ToString(StringResources.GetString(64649)));
            // The affected-row count is compared with a threshold. The result is whether the
            // constant picked by that comparison is nonzero.
            return (Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > IntConstants.Get(166908) ? IntConstants.Get(166916) : IntConstants.Get(166912)) != 0;
        }

        public override bool AddImgType(string typename, string DBName)
        {
            Guid guid = Guid.NewGuid();
            // The new Guid's text, in a resource-defined format, becomes the first format
            // argument.
            string str = guid.ToString(StringResources.GetString(724772));
            string cmdText = StringResources.GetString(724775);
            object[] parameters = new object[IntConstants.Get(166920)];
            parameters[IntConstants.Get(166924)] = str;
            // The spelling value comes from CommonClass.PyChina.GetChineseSpell(typename) and is
            // escaped before formatting.
            parameters[IntConstants.Get(166928)] = EscapeSqlText(CommonClass.PyChina.GetChineseSpell(typename));
            parameters[IntConstants.Get(166932)] = EscapeSqlText(typename);
            int dateIndex = IntConstants.Get(166936);
            DateTime now = DateTime.Now;
            parameters[dateIndex] = now.ToString(StringResources.GetString(64649));
            string sql = string.Format(cmdText, parameters);
            return (Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > IntConstants.Get(166940) ? IntConstants.Get(166948) : IntConstants.Get(166944)) != 0;
        }

        public override bool IsImgType(string typename, string DBName)
        {
            string strWhere = SingleArgFormatter.Format(StringResources.GetString(725091), EscapeSqlText(typename));
            DataTable dataTable = Holders.DtHelper.GetWebSQLHelper(DBName).Query(strWhere).Tables[IntConstants.Get(166952)];
            // Reads row 0, column 0 as a boxed int. The unbox throws if the value is DBNull or not
            // an int, and the Rows indexer throws if the query returns no rows.
            return ((int)dataTable.Rows[IntConstants.Get(166956)][IntConstants.Get(166960)] > IntConstants.Get(166964) ? IntConstants.Get(166972) : IntConstants.Get(166968)) != 0;
        }

        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // When the name check returns true, the method returns a constant result and skips the
            // update.
            if (this.IsImgType(typename, DBName))
            {
                return IntConstants.Get(166976) != 0;
            }
            string format = StringResources.GetString(725263);
            DateTime now = DateTime.Now;
            string sql = string.Format(format, EscapeSqlText(typename), EscapeSqlText(num), now.ToString(StringResources.GetString(64649)));
            return (Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > IntConstants.Get(166980) ? IntConstants.Get(166988) : IntConstants.Get(166984)) != 0;
        }

        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // Both IDs are escaped once and reused in the lookup and in both statements.
            BillId = EscapeSqlText(BillId);
            typeid = EscapeSqlText(typeid);
            string str = string.Format(StringResources.GetString(725421), BillId, typeid);
            // Looks up by BillId. If the row-count test matches the constant, a second statement
            // is appended so it runs in the same call.
            DataTable dataTable = Holders.DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(725607) + BillId + StringResources.GetString(18361)).Tables[IntConstants.Get(166992)];
            if ((dataTable.Rows.Count > IntConstants.Get(166996) ? 1 : 0) == IntConstants.Get(167000))
            {
                str = str + StringResources.GetString(725763) + BillId + StringResources.GetString(18361);
            }
            return (Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(str) > IntConstants.Get(167004) ? IntConstants.Get(167012) : IntConstants.Get(167008)) != 0;
        }

        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string str2 = "";
            // A non-empty virtualname is placed between two resource fragments. Otherwise a fixed
            // fragment is used, and the result is wrapped by the outer fragments.
            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(167016))
            {
                str2 = StringResources.GetString(725880) + virtualname + StringResources.GetString(18361);
            }
            else
            {
                str2 = StringResources.GetString(725901);
            }
            string sql = StringResources.GetString(725964) + str2 + StringResources.GetString(1973497);
            return Holders.DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(167020)];
        }
    }
}
