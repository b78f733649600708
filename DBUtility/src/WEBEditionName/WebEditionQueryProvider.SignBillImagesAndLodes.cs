/*
 * Builds SQL text for sign-bill images, call planning and customer route ("lode") lists, then runs
 * it and returns the rows or the affected-row count. Caller values pass through EscapeSqlLiteral
 * and are placed between fixed fragments from StringResources; array sizes and slot indices come
 * from IntConstants. Each query gets its own DbHelperSQL from DtHelper.GetWebSQLHelper(DBName).
 * The two paged methods run a count query first, store the result in the ref count, and then run
 * the page query with the same filter text.
 */
namespace DBUtility.WEBEditionName
{
    using Holders;
    using Model;
    using Newtonsoft.Json;
    using System;
    using System.Data;
    using System.Text;

    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// Collects up to five filter fragments from the arguments, then runs the same filters
        /// twice: once to count the matching rows and once to fetch one page.
        /// </summary>
        public override DataTable GetCustomerSignBillImage(string btypeid, string etypeid, string begindate, string enddate, string zero, int page, int pagesize, ref int count, string DBName)
        {
            // All five filters start empty, so a filter whose condition is not met adds nothing
            // where the templates insert it.
            string typeWhere = "";
            string dateWhere = "";
            string balanceWhere = "";
            string turnOverwhere = "";
            string zeroWhere = "";
            // Compares the empty-check result (1 or 0) with a constant. When they match, the
            // escaped btypeid is added to three filters, each closed with the same fragment.
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(101944))
            {
                btypeid = EscapeSqlLiteral(btypeid);
                typeWhere = typeWhere + StringResources.GetString(616955) + btypeid + StringResources.GetString(18361);
                dateWhere = dateWhere + StringResources.GetString(616994) + btypeid + StringResources.GetString(18361);
                balanceWhere = balanceWhere + StringResources.GetString(617029) + btypeid + StringResources.GetString(18361);
            }
            // etypeid affects turnOverwhere only.
            if ((string.IsNullOrEmpty(etypeid) ? 1 : 0) == IntConstants.Get(101948))
            {
                etypeid = EscapeSqlLiteral(etypeid);
                turnOverwhere = turnOverwhere + StringResources.GetString(617066) + etypeid + StringResources.GetString(18361);
            }
            // If begindate is empty, the test is the constant itself. Otherwise it is 1 when
            // enddate's empty-check matches another constant, and 0 when it does not. The date
            // clauses are added only when the result is nonzero.
            if ((string.IsNullOrEmpty(begindate) ? IntConstants.Get(101956) : ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(101952) ? 1 : 0)) != 0)
            {
                // Both dates are escaped here because each is spliced into all three filters
                // below.
                begindate = EscapeSqlLiteral(begindate);
                enddate = EscapeSqlLiteral(enddate);
                // Each array appends to the filter built so far: the existing text, an opening
                // fragment, begindate, a middle fragment, enddate, then a closing fragment.
                string[] strings = new string[IntConstants.Get(101960)];
                strings[IntConstants.Get(101964)] = typeWhere;
                strings[IntConstants.Get(101968)] = StringResources.GetString(617099);
                strings[IntConstants.Get(101972)] = begindate;
                strings[IntConstants.Get(101976)] = StringResources.GetString(617156);
                strings[IntConstants.Get(101980)] = enddate;
                strings[IntConstants.Get(101984)] = StringResources.GetString(221033);
                typeWhere = string.Concat(strings);
                string[] strings1 = new string[IntConstants.Get(101988)];
                strings1[IntConstants.Get(101992)] = dateWhere;
                strings1[IntConstants.Get(101996)] = StringResources.GetString(617189);
                strings1[IntConstants.Get(102000)] = begindate;
                strings1[IntConstants.Get(102004)] = StringResources.GetString(617156);
                strings1[IntConstants.Get(102008)] = enddate;
                strings1[IntConstants.Get(102012)] = StringResources.GetString(221033);
                dateWhere = string.Concat(strings1);
                // balanceWhere uses its own middle and closing fragments, unlike the other two
                // date filters, so its date clause differs in form.
                string[] strings2 = new string[IntConstants.Get(102016)];
                strings2[IntConstants.Get(102020)] = balanceWhere;
                strings2[IntConstants.Get(102024)] = StringResources.GetString(617242);
                strings2[IntConstants.Get(102028)] = begindate;
                strings2[IntConstants.Get(102032)] = StringResources.GetString(366979);
                strings2[IntConstants.Get(102036)] = enddate;
                strings2[IntConstants.Get(102040)] = StringResources.GetString(18361);
                balanceWhere = string.Concat(strings2);
            }
            // This test is a plain empty check, not a comparison with a constant. The zero filter
            // is added only when zero is null or empty.
            if (string.IsNullOrEmpty(zero))
            {
                zeroWhere = zeroWhere + StringResources.GetString(1929525);
            }
            DbHelperSQL dbHelperSQL = Holders.DtHelper.GetWebSQLHelper(DBName);
            // The count template takes the five filters in the slot order set by the constants, so
            // that order must match the template's placeholders.
            string str = StringResources.GetString(617418);
            object[] objs = new object[IntConstants.Get(102044)];
            objs[IntConstants.Get(102048)] = typeWhere;
            objs[IntConstants.Get(102052)] = balanceWhere;
            objs[IntConstants.Get(102056)] = dateWhere;
            objs[IntConstants.Get(102060)] = turnOverwhere;
            objs[IntConstants.Get(102064)] = zeroWhere;
            // The template is formatted twice. The second pass turns doubled braces into single
            // ones and fills any placeholder left over with a null entry, which formats as empty.
            // count is the row count of the full unpaged result.
            count = dbHelperSQL.Query(string.Format(string.Format(str, objs), new object[IntConstants.Get(102068)])).Tables[IntConstants.Get(102072)].Rows.Count;
            DbHelperSQL dbHelperSQL1 = Holders.DtHelper.GetWebSQLHelper(DBName);
            // The page template takes pagesize and page as they are, with no arithmetic. It
            // receives the first four filters twice, probably once for an inner query and once for
            // an outer one, and zeroWhere only once, last.
            string str1 = StringResources.GetString(1929648);
            object[] objArray = new object[IntConstants.Get(102076)];
            objArray[IntConstants.Get(102080)] = pagesize;
            objArray[IntConstants.Get(102084)] = typeWhere;
            objArray[IntConstants.Get(102088)] = balanceWhere;
            objArray[IntConstants.Get(102092)] = dateWhere;
            objArray[IntConstants.Get(102096)] = turnOverwhere;
            objArray[IntConstants.Get(102100)] = page;
            objArray[IntConstants.Get(102104)] = typeWhere;
            objArray[IntConstants.Get(102108)] = balanceWhere;
            objArray[IntConstants.Get(102112)] = dateWhere;
            objArray[IntConstants.Get(102116)] = turnOverwhere;
            objArray[IntConstants.Get(102120)] = zeroWhere;
            return dbHelperSQL1.Query(string.Format(str1, objArray)).Tables[IntConstants.Get(102124)];
        }

        /// <summary>
        /// Escapes each value and joins it between fixed fragments. The date is placed twice, and
        /// billid comes last before the closing fragment. Returns ExecuteSql's result unchanged.
        /// </summary>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string[] strings = new string[IntConstants.Get(102128)];
            strings[IntConstants.Get(102132)] = StringResources.GetString(635262);
            strings[IntConstants.Get(102136)] = EscapeSqlLiteral(etypeid);
            strings[IntConstants.Get(102140)] = StringResources.GetString(635347);
            strings[IntConstants.Get(102144)] = EscapeSqlLiteral(name);
            strings[IntConstants.Get(102148)] = StringResources.GetString(635374);
            strings[IntConstants.Get(102152)] = EscapeSqlLiteral(date);
            strings[IntConstants.Get(102156)] = StringResources.GetString(635399);
            strings[IntConstants.Get(102160)] = EscapeSqlLiteral(date);
            strings[IntConstants.Get(102164)] = StringResources.GetString(635422);
            strings[IntConstants.Get(102168)] = EscapeSqlLiteral(billid);
            strings[IntConstants.Get(102172)] = StringResources.GetString(518541);
            strSql.Append(string.Concat(strings));
            return Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(strSql));
        }

        /// <summary>
        /// Places the escaped billid and customerid between fixed fragments and returns the first
        /// table of the result.
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string[] strings = new string[IntConstants.Get(102176)];
            strings[IntConstants.Get(102180)] = StringResources.GetString(635455);
            strings[IntConstants.Get(102184)] = EscapeSqlLiteral(billid);
            strings[IntConstants.Get(102188)] = StringResources.GetString(635566);
            strings[IntConstants.Get(102192)] = EscapeSqlLiteral(customerid);
            strings[IntConstants.Get(102196)] = StringResources.GetString(18361);
            strSql.Append(string.Concat(strings));
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(strSql)).Tables[IntConstants.Get(102200)];
        }

        /// <summary>
        /// Builds one filter string and reuses it in both the count query and the page query, so
        /// the count matches the rows the pages are drawn from.
        /// </summary>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string @where, string DBName)
        {
            StringBuilder strWhere = new StringBuilder("");
            // The where text is placed between its fragments as given, without escaping. It must
            // therefore already be a complete condition that fits at that point.
            if ((string.IsNullOrEmpty(@where) ? 1 : 0) == IntConstants.Get(102204))
            {
                strWhere.Append(StringResources.GetString(635603) + (@where) + StringResources.GetString(160663));
            }
            string countSql = StringResources.GetString(635646) + Convert.ToString(strWhere);
            // The cast unboxes GetSingle's result directly, so the count query must return an int.
            // A null or a different numeric type would throw.
            count = (int)Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(countSql);
            StringBuilder strSql = new StringBuilder();
            string[] strings = new string[IntConstants.Get(102208)];
            strings[IntConstants.Get(102212)] = StringResources.GetString(151751);
            strings[IntConstants.Get(102216)] = pagesize.ToString();
            strings[IntConstants.Get(102220)] = StringResources.GetString(635767);
            strings[IntConstants.Get(102224)] = Convert.ToString(strWhere);
            strings[IntConstants.Get(102228)] = StringResources.GetString(635945);
            strings[IntConstants.Get(102232)] = page.ToString();
            strings[IntConstants.Get(102236)] = StringResources.GetString(636006);
            strings[IntConstants.Get(102240)] = Convert.ToString(strWhere);
            strings[IntConstants.Get(102244)] = StringResources.GetString(636113);
            // As with the count query above, string.Format runs over the joined text with an array
            // of null entries. Doubled braces become single ones, and any leftover placeholder
            // formats as empty.
            strSql.Append(string.Format(string.Concat(strings), new object[IntConstants.Get(102248)]));
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(strSql)).Tables[IntConstants.Get(102252)];
        }

        /// <summary>
        /// Returns the customers for one escaped lodeid, narrowed by an optional extra condition.
        /// </summary>
        public override DataTable GetCusByLodeList(string lodeid, string @where, string DBName)
        {
            string rtn = "";
            // The same constant-based empty check as elsewhere. When it passes, the where text is
            // wrapped in fixed fragments without escaping. Otherwise rtn stays empty and adds
            // nothing to the query.
            if ((string.IsNullOrEmpty(@where) ? 1 : 0) == IntConstants.Get(102256))
            {
                rtn = StringResources.GetString(493849) + (@where) + StringResources.GetString(160663);
            }
            DbHelperSQL dbHelperSQL = Holders.DtHelper.GetWebSQLHelper(DBName);
            string[] strings = new string[IntConstants.Get(102260)];
            strings[IntConstants.Get(102264)] = StringResources.GetString(636178);
            strings[IntConstants.Get(102268)] = EscapeSqlLiteral(lodeid);
            strings[IntConstants.Get(102272)] = StringResources.GetString(636576);
            strings[IntConstants.Get(102276)] = rtn;
            strings[IntConstants.Get(102280)] = StringResources.GetString(636615);
            return dbHelperSQL.Query(string.Concat(strings)).Tables[IntConstants.Get(102284)];
        }
    }
}
