/*
 * Runs filtered and paged lookups against the web database for DBName. Filter clauses are built as
 * text, with values passed through EscapeSqlLiteral. Count and list templates take the clause, a
 * page size and an offset derived from the page number, and the count goes into the ref Total
 * argument. Some methods go through DtHelper's SQL helper. Others use a DbContext from
 * DbConnectionProvider.Default and dispose it in finally.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using static DBUtility.WEBEditionName.BaseWEBEditionName;
using Model;
using static Model.WltKhtModel;
using static Model.Belrator_Select_Model;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override DataTable GetBillDetailDataList(string Vchcode, string BillCode, string BillTypeID, ref int total, int page, int pageSize, string DBName)
        {
            string sqlCount = "";
            string searchWhere = "";
            DataTable dt = new DataTable();
            // The flag is 1 when Vchcode is empty and 0 otherwise. The clause is appended only
            // when the flag equals the IntConstants value, and BillCode below follows the same
            // rule.
            if ((string.IsNullOrEmpty(Vchcode) ? 1 : 0) == Holders.IntConstants.Get(179860))
            {
                searchWhere = searchWhere + Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(1160153), EscapeSqlLiteral(Vchcode));
            }
            if ((string.IsNullOrEmpty(BillCode) ? 1 : 0) == Holders.IntConstants.Get(179864))
            {
                searchWhere = searchWhere + Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(1160198), EscapeSqlLiteral(BillCode));
            }
            DbContext RF = DbConnectionProvider.Default.Create(DBName);
            try
            {
                // The count template is the only query run here, and its table is what the method
                // returns.
                sqlCount = string.Format(Holders.StringResources.GetString(1160247), searchWhere);
                dt = Holders.DataTableQueryRunner.Query(RF, sqlCount, null, null, null, (CommandType)Holders.IntConstants.Get(179868));
            }
            finally
            {
                // RF is disposed even when the query throws.
                if (RF != null) { RF.Dispose(); }
            }
            return dt;
        }
        public override DataTable GetKHTPtype(GetKHTPtypeModel model, ref int Total, string DBName)
        {
            string sqllist = "";
            string sqlcount = "";
            // An empty ParID only changes model.KHTGUID; both queries below are still built from
            // ParID.
            if (string.IsNullOrEmpty(model.ParID))
            {
                model.KHTGUID = Holders.StringResources.GetString(151408);
            }
            sqlcount = Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(1171505), EscapeSqlLiteral(model.ParID));
            // The third argument is the row offset derived from Page, so it grows by PageSize with
            // each page.
            sqllist = string.Format(Holders.StringResources.GetString(1171701), EscapeSqlLiteral(model.ParID), model.PageSize, (model.Page - Holders.IntConstants.Get(179872)) * model.PageSize);
            // GetSingle's object is unboxed straight to int. A null result throws
            // NullReferenceException, and a boxed non-int value throws InvalidCastException.
            Total = (int)Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(sqlcount);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sqllist).Tables[Holders.IntConstants.Get(179876)];
        }
        public override string BoolKHTPtypeHaveSon(string ParID, string From, string DBName)
        {
            string htmlhave = Holders.StringResources.GetString(22585);
            string sql = "";
            // From chooses between two counting templates, and any value other than the resource
            // string takes the second one.
            if (From == Holders.StringResources.GetString(329291))
            {
                sql = Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(1185912), EscapeSqlLiteral(ParID));
            }
            else
            {
                sql = Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(1186088), EscapeSqlLiteral(ParID));
            }
            int ret = (int)Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(sql);
            // A count above the IntConstants bound returns one resource string. Otherwise the
            // method returns the same string it started with.
            if (ret > Holders.IntConstants.Get(179912))
            {
                htmlhave = Holders.StringResources.GetString(22588);
            }
            else
            {
                htmlhave = Holders.StringResources.GetString(22585);
            }
            return htmlhave;
        }
        public override DataTable GetKHTUserPtype(GetKHTUserPtypeModel model, ref int Total, string DBName)
        {
            // string.Format receives an object array of IntConstants length whose elements are all
            // null, so every placeholder it fills formats as empty text.
            string sql = string.Format(Holders.StringResources.GetString(1182370), new object[Holders.IntConstants.Get(179916)]);
            int num = (int)Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(sql);
            DataTable dt = new DataTable();
            // When the count is not above the bound, Total comes from a constant and an empty
            // DataTable with no columns is returned.
            if (num > Holders.IntConstants.Get(179920))
            {
                string number = "";
                // One branch filters by model.UserIds. The other uses the count num read above as
                // the filter value.
                if ((string.IsNullOrEmpty(model.UserIds) ? 1 : 0) == Holders.IntConstants.Get(179924))
                {
                    number = number + Holders.StringResources.GetString(1182500) + EscapeSqlLiteral(model.UserIds) + Holders.StringResources.GetString(28787);
                }
                else
                {
                    number = number + Holders.StringResources.GetString(1182529) + num.ToString() + Holders.StringResources.GetString(28787);
                }

                string SqlCount = string.Format(Holders.StringResources.GetString(1182596), number);
                Total = (int)Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(SqlCount);
                string sqlFormat = Holders.StringResources.GetString(1183236);
                // Every slot index comes from IntConstants. OrderBy is placed into the template as
                // given, while the filter, page size and offset fill the other slots.
                object[] args = new object[Holders.IntConstants.Get(179928)];
                args[Holders.IntConstants.Get(179932)] = number;
                args[Holders.IntConstants.Get(179936)] = model.PageSize;
                args[Holders.IntConstants.Get(179940)] = (model.Page - Holders.IntConstants.Get(179944)) * model.PageSize;
                args[Holders.IntConstants.Get(179948)] = model.OrderBy;
                string sqllist = string.Format(sqlFormat, args);
                dt = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sqllist).Tables[Holders.IntConstants.Get(179952)];
            }
            else
            {
                Total = Holders.IntConstants.Get(179956);
            }
            return dt;
        }
        /// <summary>
        /// 获取登录数据
        /// </summary>
        /// <param name="searchUserName"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName)
        {
            string searchWhere = "";
            if ((string.IsNullOrEmpty(searchUserName) ? 1 : 0) == Holders.IntConstants.Get(180436))
            {
                // The name goes between two resource strings, and the same filter text feeds both
                // the count and the list query.
                searchWhere = searchWhere + Holders.StringResources.GetString(1196293) + EscapeSqlLiteral(searchUserName) + Holders.StringResources.GetString(396578);
            }
            string sqlCount = string.Format(Holders.StringResources.GetString(1196340), searchWhere);
            total = (int)Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(sqlCount);
            // The arguments are the filter, the page size and an offset derived from page.
            string sql = string.Format(Holders.StringResources.GetString(1197038), searchWhere, pageSize, (page - Holders.IntConstants.Get(180440)) * pageSize);
            DataTable dt = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(180444)];


            return dt;
        }
        /// <summary>
        /// 获取订货单位
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="PTypeID"></param>
        /// <returns></returns>
        public override DataTable GetOrderingUnit(string DBName, string PTypeID)
        {
            DataTable dt = new DataTable();
            // The template is formatted with a null-filled array and then passed through
            // ObjectTextFormatter. PTypeID reaches the query only as the parameter that
            // PTypeIdParameter wraps.
            string sql = string.Format(Holders.StringResources.GetString(2682072), new object[Holders.IntConstants.Get(180448)]);

            DbContext RF = DbConnectionProvider.Default.Create(DBName);
            try
            {
                dt = Holders.DataTableQueryRunner.Query(RF, Holders.ObjectTextFormatter.Format(sql), Holders.PTypeIdParameter.Wrap(PTypeID), null, null, (CommandType)Holders.IntConstants.Get(180452));

            }
            finally
            {
                if (RF != null) { RF.Dispose(); }
            }


            return dt;
        }

        public override DataTable GetBtypeList(BtypeListModel data, ref int Total, string DBName)
        {
            // An SCMType equal to the resource string runs one plain query. Any other value runs a
            // parameterized count and a paged list.
            if (data.SCMType == Holders.StringResources.GetString(1201010))
            {
                string searhWhere = "";
                if (data.PType == Holders.IntConstants.Get(180456))
                {
                    searhWhere = searhWhere + Holders.StringResources.GetString(1201019);

                }
                else if (data.PType == Holders.IntConstants.Get(180460))
                {
                    searhWhere = searhWhere + Holders.StringResources.GetString(1201072);

                }
                // The template is formatted with a null-filled array, so the placeholders it fills
                // become empty text.
                string sql = string.Format(Holders.StringResources.GetString(1201125), new object[Holders.IntConstants.Get(180464)]);
                DataTable dt = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(180468)];
                return dt;
            }
            else
            {
                SqlParameter[] ps = new SqlParameter[Holders.IntConstants.Get(180472)];
                // The id is wrapped between two copies of a resource string. An empty
                // MayOperationAfter falls back to a resource default, and both parameters go to
                // the count and the list query.
                ps[Holders.IntConstants.Get(180476)] = new SqlParameter(Holders.StringResources.GetString(1202039), Holders.StringResources.GetString(139251) + data.id + Holders.StringResources.GetString(139251));
                ps[Holders.IntConstants.Get(180480)] = new SqlParameter(Holders.StringResources.GetString(151395), string.IsNullOrEmpty(data.MayOperationAfter) ? Holders.StringResources.GetString(151408) : data.MayOperationAfter);
                string sql = "";
                // The base clause depends on whether id is given and, when it is, on whether
                // MayOperationAfter is. PType may then append one more clause.
                if ((string.IsNullOrEmpty(data.id) ? 1 : 0) == Holders.IntConstants.Get(180484))
                {
                    sql = sql + Holders.StringResources.GetString(1201779);
                }
                else
                {
                    if ((string.IsNullOrEmpty(data.MayOperationAfter) ? 1 : 0) == Holders.IntConstants.Get(180488))
                    {
                        sql = sql + Holders.StringResources.GetString(1201955);
                    }
                    else
                    {
                        sql = sql + Holders.StringResources.GetString(1201996);
                    }
                }
                if (data.PType == Holders.IntConstants.Get(180492))
                {
                    sql = sql + Holders.StringResources.GetString(2683948);
                   
                }
                else if (data.PType == Holders.IntConstants.Get(180496))
                {
                    sql = sql + Holders.StringResources.GetString(2684005);

                }
                string sqlCount = string.Format(Holders.StringResources.GetString(1202064), sql);
                DataTable countTable = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sqlCount, ps).Tables[Holders.IntConstants.Get(180500)];
                // Total is unboxed to int from the cell at the IntConstants row and column, which
                // throws if that cell is not a boxed int.
                Total = (int)countTable.Rows[Holders.IntConstants.Get(180504)][Holders.IntConstants.Get(180508)];
                // The list reuses the same clause and parameters as the count, adding page size
                // and offset, so Total and the returned page describe the same rows.
                string sqllist = string.Format(Holders.StringResources.GetString(2222094), sql, data.PageSize, (data.Page - Holders.IntConstants.Get(180512)) * data.PageSize);
                DataTable dt = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sqllist, ps).Tables[Holders.IntConstants.Get(180516)];
                return dt;
            }
        }
    }
}
