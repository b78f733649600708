/*
 * Each method builds one paged SELECT for a company database and returns the resulting table. The
 * first two methods fill a category filter from SortTypeID and the last one (GetEmployeeList) does
 * the same. A keyword filter then replaces the category filter whenever that branch runs.
 * GetLimitTable supplies a fragment that sits between fixed text pieces. The joined text goes
 * through ObjectTextFormatter.Format and runs through DtHelper's web SQL helper, with pageIndex
 * and pageSize passed in a parameter dictionary. EscapeSqlText, defined with InsertVipCard,
 * doubles single quotes in every caller value placed into the text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Model.JsonClass;
using System.Web;
using System.Web.SessionState;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        ///  库存商品信息
        /// </summary>
        public override DataTable GetPtypeList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string sqls = "";
            // FKClass starts as a fixed filter and stays so only when neither branch below
            // replaces it.
            string FKClass = StringResources.GetString(35630);
            string sql = "";
            // The limit fragment depends on DbName, two resource keys and the login name, so the
            // same call can return different SQL for different users.
            sql = sql + this.GetLimitTable(Model.DbName, StringResources.GetString(4292255), StringResources.GetString(4634144), Model.LoginName);
            // The emptiness test is turned into 1 or 0 and compared with a stored constant, so
            // which case enters this branch is set by that constant.
            if ((string.IsNullOrEmpty(Model.SortTypeID) ? 1 : 0) == IntConstants.Get(306852))
            {
                // An exact match with this resource string swaps in a second fixed filter instead
                // of building one from the id.
                if (Model.SortTypeID == StringResources.GetString(4634161))
                    FKClass = StringResources.GetString(4634168);
                else
                {
                    // Otherwise the filter is built from fixed pieces with the escaped sort id
                    // placed twice. For a sort id of a'b, each copy becomes a''b.
                    string[] sqlMs = new string[IntConstants.Get(306856)];
                    sqlMs[IntConstants.Get(306860)] = StringResources.GetString(4634187);
                    sqlMs[IntConstants.Get(306864)] = EscapeSqlText(Model.SortTypeID);
                    sqlMs[IntConstants.Get(306868)] = StringResources.GetString(4634220);
                    sqlMs[IntConstants.Get(306872)] = EscapeSqlText(Model.SortTypeID);
                    sqlMs[IntConstants.Get(306876)] = StringResources.GetString(4634253);
                    FKClass = string.Concat(sqlMs);
                }
            }
            // Trim runs before the emptiness test, so keyword must not be null here. When this
            // branch runs, FKClass is overwritten, which drops any category filter built above.
            if ((string.IsNullOrEmpty(Model.keyword.Trim()) ? 1 : 0) == IntConstants.Get(306880))
            {
                // The escaped keyword is inserted five times between fixed pieces, so one search
                // term is matched against several places in the query.
                string[] sqlsMa = new string[IntConstants.Get(306884)];
                sqlsMa[IntConstants.Get(306888)] = StringResources.GetString(4634296);
                sqlsMa[IntConstants.Get(306892)] = EscapeSqlText(Model.keyword);
                sqlsMa[IntConstants.Get(306896)] = StringResources.GetString(4634375);
                sqlsMa[IntConstants.Get(306900)] = EscapeSqlText(Model.keyword);
                sqlsMa[IntConstants.Get(306904)] = StringResources.GetString(4634424);
                sqlsMa[IntConstants.Get(306908)] = EscapeSqlText(Model.keyword);
                sqlsMa[IntConstants.Get(306912)] = StringResources.GetString(4634473);
                sqlsMa[IntConstants.Get(306916)] = EscapeSqlText(Model.keyword);
                sqlsMa[IntConstants.Get(306920)] = StringResources.GetString(4634522);
                sqlsMa[IntConstants.Get(306924)] = EscapeSqlText(Model.keyword);
                sqlsMa[IntConstants.Get(306928)] = StringResources.GetString(4606665);
                FKClass = string.Concat(sqlsMa);
            }
            // The final query is joined in a fixed order: a prefix, the limit fragment, a middle
            // piece, the chosen filter, then a suffix.
            string[] sqlMis = new string[IntConstants.Get(306932)];
            sqlMis[IntConstants.Get(306936)] = StringResources.GetString(4634563);
            sqlMis[IntConstants.Get(306940)] = sql;
            sqlMis[IntConstants.Get(306944)] = StringResources.GetString(4634809);
            sqlMis[IntConstants.Get(306948)] = FKClass;
            sqlMis[IntConstants.Get(306952)] = StringResources.GetString(4634844);
            sqls = string.Concat(sqlMis);

            // All three list methods fill the paging dictionary the same way: a flag from
            // comparing a constant with zero, then pageIndex, then pageSize. The keys must differ,
            // or Dictionary.Add throws.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add(StringResources.GetString(28677), (IntConstants.Get(306956) != 0));
            dic.Add(StringResources.GetString(28702), pageIndex);
            dic.Add(StringResources.GetString(28723), pageSize);

            // A new empty DataTable is passed in to be filled, and the filled table is returned as
            // is.
            return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(sqls), new DataTable(), dic);
        }

        /// <summary>
        ///  库存查询
        /// </summary>
        public override DataTable GetStockList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string sql = "";
            // This uses a different first resource key from GetPtypeList, so the limit fragment
            // comes from another source.
            sql = sql + this.GetLimitTable(Model.DbName, StringResources.GetString(4292183), StringResources.GetString(4440995), Model.LoginName);
            string wh = StringResources.GetString(35630);
            string whfilter = "";
            // SortTypeID has no emptiness guard here. A null id goes to the else branch, where
            // EscapeSqlText returns null and string.Concat treats it as empty.
            if (Model.SortTypeID == StringResources.GetString(4634161))
            {
                wh = StringResources.GetString(4634168);
            }
            else
            {
                string[] whs = new string[IntConstants.Get(306960)];
                whs[IntConstants.Get(306964)] = StringResources.GetString(4634883);
                whs[IntConstants.Get(306968)] = EscapeSqlText(Model.SortTypeID);
                whs[IntConstants.Get(306972)] = StringResources.GetString(4634912);
                whs[IntConstants.Get(306976)] = EscapeSqlText(Model.SortTypeID);
                whs[IntConstants.Get(306980)] = StringResources.GetString(4634941);
                wh = string.Concat(whs);
            }
            // There is no Trim here, so a whitespace-only keyword is classed as non-empty and a
            // null keyword does not throw.
            if ((string.IsNullOrEmpty(Model.keyword) ? 1 : 0) == IntConstants.Get(306984))
            {
                // When this branch runs, the escaped keyword is used three times, and the category
                // filter in wh is replaced, not combined.
                string[] srs = new string[IntConstants.Get(306988)];
                srs[IntConstants.Get(306992)] = StringResources.GetString(4634982);
                srs[IntConstants.Get(306996)] = EscapeSqlText(Model.keyword);
                srs[IntConstants.Get(307000)] = StringResources.GetString(4635065);
                srs[IntConstants.Get(307004)] = EscapeSqlText(Model.keyword);
                srs[IntConstants.Get(307008)] = StringResources.GetString(4635120);
                srs[IntConstants.Get(307012)] = EscapeSqlText(Model.keyword);
                srs[IntConstants.Get(307016)] = StringResources.GetString(4635175);
                wh = string.Concat(srs);
            }
            // The same assembly order is used as in GetPtypeList. The middle piece is shared with
            // GetEmployeeList.
            string[] whss = new string[IntConstants.Get(307020)];
            whss[IntConstants.Get(307024)] = StringResources.GetString(4635186);
            whss[IntConstants.Get(307028)] = sql;
            whss[IntConstants.Get(307032)] = StringResources.GetString(4635309);
            whss[IntConstants.Get(307036)] = wh;
            whss[IntConstants.Get(307040)] = StringResources.GetString(4635348);
            whfilter = string.Concat(whss);

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add(StringResources.GetString(28677), (IntConstants.Get(307044) != 0));
            dic.Add(StringResources.GetString(28702), pageIndex);
            dic.Add(StringResources.GetString(28723), pageSize);

            return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(whfilter), new DataTable(), dic);
        }

        /// <summary>
        /// 获取员工信息
        /// </summary>
        public override DataTable GetEmployeeList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string sql = "";
            sql = sql + this.GetLimitTable(Model.DbName, StringResources.GetString(4292149), StringResources.GetString(4440995), Model.LoginName);
            string wh = StringResources.GetString(35630);
            string strWhere = "";
            // The sort check is the same as in GetStockList, but the filter built in the else
            // branch uses different surrounding pieces.
            if (Model.SortTypeID == StringResources.GetString(4634161))
            {
                wh = StringResources.GetString(4634168);
            }
            else
            {
                string[] whs = new string[IntConstants.Get(307152)];
                whs[IntConstants.Get(307156)] = StringResources.GetString(4635998);
                whs[IntConstants.Get(307160)] = EscapeSqlText(Model.SortTypeID);
                whs[IntConstants.Get(307164)] = StringResources.GetString(4634912);
                whs[IntConstants.Get(307168)] = EscapeSqlText(Model.SortTypeID);
                whs[IntConstants.Get(307172)] = StringResources.GetString(4636029);
                wh = string.Concat(whs);
            }
            if ((string.IsNullOrEmpty(Model.keyword) ? 1 : 0) == IntConstants.Get(307176))
            {
                // The keyword filter starts with the same piece as the GetPtypeList keyword
                // filter, uses three escaped copies, and overwrites wh.
                string[] srs = new string[IntConstants.Get(307180)];
                srs[IntConstants.Get(307184)] = StringResources.GetString(4634296);
                srs[IntConstants.Get(307188)] = EscapeSqlText(Model.keyword);
                srs[IntConstants.Get(307192)] = StringResources.GetString(4636068);
                srs[IntConstants.Get(307196)] = EscapeSqlText(Model.keyword);
                srs[IntConstants.Get(307200)] = StringResources.GetString(4636117);
                srs[IntConstants.Get(307204)] = EscapeSqlText(Model.keyword);
                srs[IntConstants.Get(307208)] = StringResources.GetString(282417);
                wh = string.Concat(srs);
            }
            // The query uses this method's own prefix and suffix around the shared middle piece
            // and the chosen filter.
            string[] whss = new string[IntConstants.Get(307212)];
            whss[IntConstants.Get(307216)] = StringResources.GetString(4636166);
            whss[IntConstants.Get(307220)] = sql;
            whss[IntConstants.Get(307224)] = StringResources.GetString(4635309);
            whss[IntConstants.Get(307228)] = wh;
            whss[IntConstants.Get(307232)] = StringResources.GetString(4636312);
            strWhere = string.Concat(whss);

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add(StringResources.GetString(28677), (IntConstants.Get(307236) != 0));
            dic.Add(StringResources.GetString(28702), pageIndex);
            dic.Add(StringResources.GetString(28723), pageSize);

            return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(strWhere), new DataTable(), dic);
        }
    }
}
