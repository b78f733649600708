/*
 * Stock and serial-number lookups, each run against the account database named by its arguments.
 * GetStockGoodsNumber and GetSerialStock build SQL from resource fragments plus optional filters
 * made from the caller's IDs. GetSerialBill resolves a table name first and then runs a query with
 * the date range passed as named parameters. GetSerialTrackOnLine adds a permission limit for the
 * login before it formats in the serial. BillHeadGetPTypeBySerial picks one of two query shapes by
 * TypeId and binds the serial and type as SqlParameters. Helpers such as GetTableName,
 * GetMoreLikes, GetLimitTable and StockPermissionsFailure are members of this class and feed text
 * into the filters.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using Holders;
    using Model.JsonClass;

    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 库存查询接口
        /// </summary>
        /// <param name="DbName">账套</param>
        /// <param name="KTypeid">商品仓库编号</param>
        /// <param name="PTypeid">商品信息编号</param>
        /// <returns>库存查询数据</returns>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            string Wherestr = "";
            StringBuilder Sqlstr = new StringBuilder();
            if (ObjectTextFormatter.Format(PTypeid).Trim() == "")
            {
                Wherestr = Wherestr + StringResources.GetString(4456000) + PTypeid + StringResources.GetString(4456035);
            }

            if (ObjectTextFormatter.Format(KTypeid).Trim() == "")
            {
                Wherestr = Wherestr + StringResources.GetString(4456048) + KTypeid + StringResources.GetString(30185);
            }

            // Seven fixed fragments start the query. The order of the Append calls is the order of
            // the SQL, and the optional fragment and the filter text come after these seven.
            Sqlstr.Append(StringResources.GetString(4456083));
            Sqlstr.Append(StringResources.GetString(4456329));
            Sqlstr.Append(StringResources.GetString(4456517));
            Sqlstr.Append(StringResources.GetString(4456647));
            Sqlstr.Append(StringResources.GetString(4456879));
            Sqlstr.Append(StringResources.GetString(4456914));
            Sqlstr.Append(StringResources.GetString(4457001));

            // An extra fragment is added only when a scalar read from the same database equals a
            // given resource string. This lookup runs on every call.
            if (Holders.DtHelper.GetWebSQLHelper(DbName).GetSingleString(StringResources.GetString(4457165), IntConstants.Get(304096)) == StringResources.GetString(22585))
            {
                Sqlstr.Append(StringResources.GetString(7121797));
            }

            // The filter text follows this fragment and is empty when no condition applied; two
            // closing fragments complete the statement.
            Sqlstr.Append(StringResources.GetString(7122079) + Wherestr);
            Sqlstr.Append(StringResources.GetString(4457715));
            Sqlstr.Append(StringResources.GetString(4457895));

            // The builder becomes one SQL string, and the table index comes from IntConstants.
            return Holders.DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(Sqlstr)).Tables[IntConstants.Get(304100)];
        }

        /// <summary>
        /// 流水查询
        /// </summary>
        /// <param name="UPback">前端json对象</param>
        /// <returns>流水对象</returns>
        public override DataTable GetSerialBill(GetSerialBillRootObject UPback)
        {
            DataTable dt = new DataTable();
            // GetTableName resolves a table name for the account and ROCode. The query runs only
            // when the emptiness test on that name matches the looked-up constant; otherwise a
            // DataTable with no columns is returned.
            string Wherestr = this.GetTableName(UPback.DbName, StringResources.GetString(419024), UPback.ROCode);
            if ((string.IsNullOrEmpty(Wherestr) ? 1 : 0) == IntConstants.Get(304104))
            {
                try
                {
                    string sqlS = string.Format(StringResources.GetString(4458097), Wherestr);
                    // The using block disposes the DbContext even when the query throws.
                    using (DbContext conn = DbConnectionProvider.Default.Create(UPback.DbName))
                    {
                        string cmds = sqlS;
                        // The dates travel as the named parameters DateBegin and DateEnd, so only
                        // the table name is formatted into the statement text.
                        Dictionary<string, string> dics = new Dictionary<string, string> { { "DateBegin", UPback.DateBegin }, { "DateEnd", UPback.DateEnd } };
                        int? cmdt = null;
                        // Two arguments are passed as null, and the command type is cast from a
                        // looked-up integer.
                        dt = DataTableQueryRunner.Query(conn, cmds, dics, null, cmdt, (CommandType)IntConstants.Get(304108));
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged under the edition name and swallowed, so the caller gets
                    // the still-empty table instead of an exception.
                    LogHelper.Error(UPback.EditionName, StringResources.GetString(4458247), ObjectTextFormatter.Format(ex));
                }
            }

            return dt;
        }

        /// <summary>
        /// 流水查询
        /// </summary>
        /// <param name="DbName">账套</param>
        /// <param name="STypeID_">业务类型</param>
        /// <param name="KtypeId">仓库ID</param>
        /// <param name="PtypeId">商品信息编号</param>
        /// <returns>流水查询数据</returns>
        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            DataTable dt = new DataTable();
            string Wherestr = "";
            // GetMoreLikes builds a fragment for the warehouse IDs, which replaces the empty start
            // value. The business-type fragment is then appended after it.
            Wherestr = this.GetMoreLikes(StringResources.GetString(4458274), KtypeId);
            Wherestr = Wherestr + this.GetMoreLikes(StringResources.GetString(4458293), STypeID_);
            // The product ID is placed between two resource fragments when the emptiness test
            // matches the constant.
            if ((string.IsNullOrEmpty(PtypeId) ? 1 : 0) == IntConstants.Get(304112))
            {
                Wherestr = Wherestr + StringResources.GetString(4458312) + PtypeId + StringResources.GetString(18361);
            }

            var sql = StringResources.GetString(7122223) + Wherestr + StringResources.GetString(7122923);
            // QueryTableFiller.Fill runs the query on the helper for DbName and fills the
            // DataTable created above.
            return QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(sql), dt);
        }

        /// <summary>
        /// 流水追踪接口
        /// </summary>
        /// <param name="model">前端json对象</param>
        /// <returns>流水追踪对象</returns>
        public override DataTable GetSerialTrackOnLine(GetSerialTrackOnLineRootObject model)
        {
            DataTable dt = new DataTable();
            string Wherestr = "";
            // GetLimitTable supplies a permission limit for model.LoginID, which is appended to
            // the empty filter.
            Wherestr = Wherestr + this.GetLimitTable(model.DbName, StringResources.GetString(4292183), StringResources.GetString(4459300), model.LoginID);
            // The filter is spliced between the two fragments first, and SingleArgFormatter then
            // inserts model.serial into the combined text.
            var sqlS = SingleArgFormatter.Format(StringResources.GetString(7123095) + Wherestr + StringResources.GetString(7125281), model.serial);
            return QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(model.DbName), ObjectTextFormatter.Format(sqlS), dt);
        }

        /// <summary>
        /// 按条码查询商品
        /// </summary>
        /// <param name="m">前端条码查询对象</param>
        /// <returns>订单明细数据</returns>
        public override DataTable BillHeadGetPTypeBySerial(BillHeadGetPTypeBySerialRootObject m)
        {
            StringBuilder sqlS = new StringBuilder();
            string w = string.Empty;
            // When StockPermissionsFailure returns true for the database, w holds an extra
            // condition formatted with an all-null argument array; otherwise it stays empty.
            if (this.StockPermissionsFailure(m.DbName))
            {
                w = string.Format(StringResources.GetString(4462979), new object[IntConstants.Get(304116)]);
            }

            // The two accepted TypeId values build near-identical shapes that differ only in their
            // second, seventh and closing fragments, with the same separator after each piece. Any
            // other TypeId leaves sqlS empty, and that empty text is still sent to Query.
            if (m.TypeId == StringResources.GetString(4463341))
            {
                sqlS.Append(StringResources.GetString(4463346)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4463642)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4463717)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(1371488)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4463740)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4464128)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4464312) + w).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4464454));
            }
            else if (m.TypeId == StringResources.GetString(4464616))
            {
                sqlS.Append(StringResources.GetString(4463346)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4464623)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4463717)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(1371488)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4463740)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4464128)).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4464694) + w).Append(StringResources.GetString(26729));
                sqlS.Append(StringResources.GetString(4464832));
            }

            // SerialNo and Type are bound as SqlParameters under resource names, so their values
            // never become part of the SQL text.
            SqlParameter[] parameters = new SqlParameter[IntConstants.Get(304120)];
            parameters[IntConstants.Get(304124)] = new SqlParameter(StringResources.GetString(4464996), m.SerialNo);
            parameters[IntConstants.Get(304128)] = new SqlParameter(StringResources.GetString(4465013), m.Type);
            return Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(Convert.ToString(sqlS), parameters).Tables[IntConstants.Get(304132)];
        }
    }
}
