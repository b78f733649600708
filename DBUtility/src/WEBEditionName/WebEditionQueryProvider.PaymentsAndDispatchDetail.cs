/*
 * Runs paged lookups for payment, shared-account, dispatch, bill-detail and product-tree data,
 * building each query from SQL text fetched from StringResources. Each optional argument adds a
 * fragment only when its null-or-empty flag equals a stored IntConstants value, and most values
 * have one resource string replaced by another before they are spliced in. Queries go either
 * through DtHelper.GetWebSQLHelper(DBName), usually a count into the ref total followed by the
 * page query, or through a DbContext from DbConnectionProvider that is disposed in a finally
 * block. The page position is passed either as pageSize plus an offset derived from page, or as a
 * start row and an end row.
 */
using Model;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// Builds StrSql from up to four optional filters. It formats StrSql into one resource
        /// template for the row count and into another, together with page size, offset and
        /// EditionName, for the page. Because both queries use the same StrSql, total matches the
        /// filtered rows.
        /// </summary>
        public override DataTable GetGraspPayData(string Business_ID, string STypeID, string ATypeID, string UserID, int page, int pageSize, ref int total, string DBName, string EditionName)
        {
            string StrSql = "";

            if ((string.IsNullOrEmpty(Business_ID) ? 1 : 0) == IntConstants.Get(116720))
            {
                // Business_ID is followed by two resource strings, where each of the other filters
                // gets only one suffix.
                StrSql = StrSql + StringResources.GetString(1128903) + string.Concat(Business_ID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1128950)) + StringResources.GetString(28787);
            }

            if ((string.IsNullOrEmpty(STypeID) ? 1 : 0) == IntConstants.Get(116724))
            {
                StrSql = StrSql + StringResources.GetString(1128967) + STypeID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(1129155);
            }

            if ((string.IsNullOrEmpty(ATypeID) ? 1 : 0) == IntConstants.Get(116728))
            {
                StrSql = StrSql + StringResources.GetString(1129250) + ATypeID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);
            }

            if ((string.IsNullOrEmpty(UserID) ? 1 : 0) == IntConstants.Get(116732))
            {
                StrSql = StrSql + StringResources.GetString(1129289) + UserID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(1129473);
            }
            string Sql = string.Format(StringResources.GetString(2181545), StrSql);
            // The cast unboxes, so GetSingle must return a boxed Int32. A null result throws
            // NullReferenceException, and a boxed long or decimal throws InvalidCastException.
            total = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(Sql);
            string cus = StringResources.GetString(2182145);

            // The array length and every slot index come from IntConstants, so the template's
            // placeholders must line up with where these four values land. string.Format takes the
            // array as its argument list.
            Object[] doc = new object[IntConstants.Get(116736)];
            doc[IntConstants.Get(116740)] = StrSql;
            doc[IntConstants.Get(116744)] = pageSize;
            // The offset is (page − c) × pageSize, where c is a stored constant; for page 3 and
            // pageSize 20 it is (3 − c) × 20.
            doc[IntConstants.Get(116748)] = (page - IntConstants.Get(116752)) * pageSize;
            doc[IntConstants.Get(116756)] = EditionName;
            Sql = string.Format(cus, doc);
            // Only the table at a stored index of the returned DataSet is passed back.
            DataTable resultDataTable = DtHelper.GetWebSQLHelper(DBName).Query(Sql).Tables[IntConstants.Get(116760)];
            return resultDataTable;
        }

        /// <summary>
        /// Runs three queries over the same StrSql: a count into total, a summary table into dtSum,
        /// and the page itself. All three therefore see identical filters.
        /// </summary>
        public override DataTable GetShareAccountData(string Business_ID, string BeginDate, string EndDate, string ShareUser, string BtypeID, string PayStatus, ref int total, ref DataTable dtSum, int page, int pageSize, string DBName)
        {
            string StrSql = "";

            if ((string.IsNullOrEmpty(Business_ID) ? 1 : 0) == IntConstants.Get(116764))
            {
                // Business_ID is trimmed here instead of going through the replacement that the
                // other values get.
                StrSql = StrSql + StringResources.GetString(1132796) + string.Concat(Business_ID.Trim(), StringResources.GetString(1128950)) + StringResources.GetString(28787);
            }

            // The date range is added only when this expression is non-zero. If BeginDate is
            // empty, the expression is the stored constant itself; otherwise it is 1 when
            // EndDate's empty-flag equals another constant, and 0 if not.
            if ((string.IsNullOrEmpty(BeginDate) ? IntConstants.Get(116772) : ((string.IsNullOrEmpty(EndDate) ? 1 : 0) == IntConstants.Get(116768) ? 1 : 0)) != 0)
            {
                // The previous StrSql, a prefix, BeginDate, a separator, EndDate and a closing
                // string are placed at indices taken from IntConstants and then joined in index
                // order.
                string[] str = new string[IntConstants.Get(116776)];
                str[IntConstants.Get(116780)] = StrSql;
                str[IntConstants.Get(116784)] = StringResources.GetString(1132841);
                str[IntConstants.Get(116788)] = BeginDate.Replace(StringResources.GetString(18350), StringResources.GetString(64599));
                str[IntConstants.Get(116792)] = StringResources.GetString(160466);
                str[IntConstants.Get(116796)] = EndDate.Replace(StringResources.GetString(18350), StringResources.GetString(64599));
                str[IntConstants.Get(116800)] = StringResources.GetString(28787);
                StrSql = string.Concat(str);
            }

            if ((string.IsNullOrEmpty(ShareUser) ? 1 : 0) == IntConstants.Get(116804))
            {
                StrSql = StrSql + StringResources.GetString(1132948) + ShareUser.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);
            }

            if ((string.IsNullOrEmpty(BtypeID) ? 1 : 0) == IntConstants.Get(116808))
            {
                StrSql = StrSql + StringResources.GetString(1132995) + BtypeID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(1133149);
            }

            if ((string.IsNullOrEmpty(PayStatus) ? 1 : 0) == IntConstants.Get(116812))
            {
                // PayStatus adds at most one fragment. A value that matches none of the three
                // resource strings adds nothing.
                if (PayStatus == StringResources.GetString(22588))
                    StrSql = StrSql + StringResources.GetString(1133268);
                else if (PayStatus == StringResources.GetString(114708))
                    StrSql = StrSql + StringResources.GetString(1133317);
                else if (PayStatus == StringResources.GetString(114722))
                    StrSql = StrSql + StringResources.GetString(1133366);
            }

            string Sql = string.Format(StringResources.GetString(1133415), StrSql);
            total = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(Sql);
            Sql = string.Format(StringResources.GetString(1134617), StrSql);
            dtSum = DtHelper.GetWebSQLHelper(DBName).Query(Sql).Tables[IntConstants.Get(116816)];

            // StrSql, pageSize and the offset become format arguments 0, 1 and 2 of the page
            // template.
            Sql = string.Format(StringResources.GetString(2184999), StrSql, pageSize, (page - IntConstants.Get(116820)) * pageSize);
            return DtHelper.GetWebSQLHelper(DBName).Query(Sql).Tables[IntConstants.Get(116824)];
        }


        /// <summary>
        /// Runs a single command through ProcedureTablesRunner, which returns several tables. One
        /// table supplies total from a single cell, and another table is the page that is returned.
        /// </summary>
        public override DataTable GetDetailDispatchPtypeList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchBilltype, ref int total, int page, int pageSize, string DBName)
        {
            DataTable[] dtRelume = new DataTable[IntConstants.Get(116932)];
            string sql = string.Empty;
            string strwhere = string.Empty;
            DataTable dt = new DataTable();
            // Uses the same gate as the shared-account date range: with dispatchDate_begin empty,
            // the stored constant alone decides whether the range is added.
            if ((string.IsNullOrEmpty(dispatchDate_begin) ? IntConstants.Get(116940) : ((string.IsNullOrEmpty(dispatchDate_end) ? 1 : 0) == IntConstants.Get(116936) ? 1 : 0)) != 0)
            {
                strwhere = strwhere + string.Format(StringResources.GetString(2195140), dispatchDate_begin.Replace(StringResources.GetString(18350), StringResources.GetString(64599)), dispatchDate_end.Replace(StringResources.GetString(18350), StringResources.GetString(64599)));
            }
            if ((string.IsNullOrEmpty(userid) ? 1 : 0) == IntConstants.Get(116944))
            {
                strwhere = strwhere + SingleArgFormatter.Format(StringResources.GetString(2195434), userid.Replace(StringResources.GetString(18350), StringResources.GetString(64599)));
            }
            if ((string.IsNullOrEmpty(dispatchBilltype) ? 1 : 0) == IntConstants.Get(116948))
            {
                dispatchBilltype = dispatchBilltype.Replace(StringResources.GetString(18350), StringResources.GetString(64599));
                strwhere = strwhere + string.Format(StringResources.GetString(1146586), dispatchBilltype);
            }
            DbContext contextEDIDB = DbConnectionProvider.Default.Create(DBName);
            int? optionalValue = null;
            try
            {
                // Rows are requested by range: the start is (page − c1) × pageSize + c2 and the
                // end is page × pageSize. For example, page 3 with pageSize 20 ends at row 60.
                sql = string.Format(StringResources.GetString(2195479), (page - IntConstants.Get(116952)) * pageSize + IntConstants.Get(116956), page * pageSize, strwhere);
                optionalValue = null;
                dtRelume = ProcedureTablesRunner.ExecuteDataSet(contextEDIDB, sql, null, null, optionalValue, (CommandType)IntConstants.Get(116960));
                // If the number of tables is not above the stored constant, total is left
                // unchanged and the empty DataTable created above is returned.
                if (dtRelume.Count() > IntConstants.Get(116964))
                {
                    total = Convert.ToInt32(dtRelume[IntConstants.Get(116968)].Rows[IntConstants.Get(116972)][IntConstants.Get(116976)]);
                    dt = dtRelume[IntConstants.Get(116980)];
                }
            }
            finally
            {
                // Disposal sits in finally, so the context is released even when the query throws.
                if (contextEDIDB != null)
                    contextEDIDB.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// Filters on Vchcode and BillCode only and runs a single query through
        /// DataTableQueryRunner. Unlike the other methods, it does not set total.
        /// </summary>
        public override DataTable GetBillDetailDataList(string Vchcode, string BillCode, string BillTypeID, ref int total, int page, int pageSize, string DBName)
        {
            string sql = "";
            string strwhere = "";
            DataTable dt = new DataTable();

            if ((string.IsNullOrEmpty(Vchcode) ? 1 : 0) == IntConstants.Get(116984))
            {
                strwhere = strwhere + SingleArgFormatter.Format(StringResources.GetString(1160153), Vchcode.Replace(StringResources.GetString(18350), StringResources.GetString(64599)));
            }
            if ((string.IsNullOrEmpty(BillCode) ? 1 : 0) == IntConstants.Get(116988))
            {
                strwhere = strwhere + SingleArgFormatter.Format(StringResources.GetString(1160198), BillCode.Replace(StringResources.GetString(18350), StringResources.GetString(64599)));
            }
            DbContext contextEDIDB = DbConnectionProvider.Default.Create(DBName);
            int? optionalValue = null;
            try
            {
                sql = string.Format(StringResources.GetString(2199151), strwhere);
                optionalValue = null;
                dt = DataTableQueryRunner.Query(contextEDIDB, sql, null, null, optionalValue, (CommandType)IntConstants.Get(116992));

            }
            finally
            {
                if (contextEDIDB != null)
                    contextEDIDB.Dispose();
            }
            return dt;

        }
        /// <summary>
        /// Here strwhere is itself the full count statement built from ParID, while Sql holds the
        /// page query. ParID goes through the replacement in both.
        /// </summary>
        public override DataTable GetKHTPtype(Model.WltKhtModel.GetKHTPtypeModel model, ref int Total, string DBName)
        {
            string Sql = "";
            string strwhere = "";
            if (string.IsNullOrEmpty(model.ParID))
            {
                // An empty ParID sets KHTGUID to a resource string; ParID itself keeps its value.
                model.KHTGUID = StringResources.GetString(151408);
            }
            strwhere = SingleArgFormatter.Format(StringResources.GetString(1171505), model.ParID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)));
            Sql = string.Format(StringResources.GetString(2200765), model.ParID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)), model.PageSize, (model.Page - IntConstants.Get(116996)) * model.PageSize);
            Total = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(strwhere);

            return DtHelper.GetWebSQLHelper(DBName).Query(Sql).Tables[IntConstants.Get(117000)];
        }

        /// <summary>
        /// Returns one of two resource strings, depending on whether the count query chosen by From
        /// finds more rows than a stored constant. A null ParID is treated as an empty string.
        /// </summary>
        public override string BoolKHTPtypeHaveSon(string ParID, string From, string DBName)
        {
            string result = StringResources.GetString(22585);
            string strWhere = "";
            // A From equal to this resource string selects the first count template; any other
            // value, null included, selects the second.
            if (From == StringResources.GetString(329291))
            {
                strWhere = SingleArgFormatter.Format(StringResources.GetString(1185912), (ParID ?? "").Replace(StringResources.GetString(18350), StringResources.GetString(64599)));
            }
            else
            {
                strWhere = SingleArgFormatter.Format(StringResources.GetString(1186088), (ParID ?? "").Replace(StringResources.GetString(18350), StringResources.GetString(64599)));
            }
            int count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(strWhere);
            if (count > IntConstants.Get(117032))
            {
                result = StringResources.GetString(22588);
            }
            else
            {
                result = StringResources.GetString(22585);
            }
            return result;
        }

    }
}
