/*
 * Serves three bill queries against the database named in each request. GetBillReportOfBillHead
 * runs a command through a procedure runner and takes one returned table as its result. It then
 * stamps every row with the value from IsDispatchUserBill and, for some bill types, stores a
 * second returned table inside a cell. GetSaleItemIDAndName picks a destination string by bill
 * type, reads one column for that bill type and chains text pieces into a result string.
 * GetBillListByQCode builds a filter and table names from the model, formats them into a SQL
 * template and runs it with the model's values as parameters.
 */
using System;
using System.Linq;
using System.Text;
using Model.JsonClass;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        #region 销售/零售单查询 GetBillReportOfBillHead
        public override DataTable GetBillReportOfBillHead(GetBillReportOfBillHeadObject m)
        {
            // headKey is the bill type name resolved for this database; it is only used later, by
            // IsDispatchUserBill.
            string headKey = Billtype.GetBillTypeName(m.DbName, m.BillType);
            DataTable resultDt = new DataTable();

            // 返回DataSet存储解析数据
            DataTable[] dts = new DataTable[Holders.IntConstants.Get(318924)];
            string ProcString = "";
            // processKey comes from GetFilter_BillReport_OperDateToVoucherDate and travels to the
            // command inside queryParams, together with the model's fields.
            string processKey = this.GetFilter_BillReport_OperDateToVoucherDate(m.DbName, Holders.StringResources.GetString(4292924), m.BillType);
            object queryParams = Holders.BillReportQueryParams.Create(m.ModelName, m.BillType, m.BillHeadID, m.Payment, processKey);
            string columnValue;
            using (DbContext dc = DbConnectionProvider.Default.Create(m.DbName))
            {
                // The argument array is newly allocated, so every placeholder in the template is
                // formatted from a null element.
                ProcString = string.Format(Holders.StringResources.GetString(7987478), new object[Holders.IntConstants.Get(318928)]);
                try
                {
                    // The command type is cast from a configured integer. If the returned array
                    // has no more tables than the threshold, resultDt stays an empty table and the
                    // later steps work on zero rows.
                    dts = Holders.ProcedureTablesRunner.ExecuteDataSet(dc, ProcString, queryParams, null, null, (CommandType)Holders.IntConstants.Get(318932));
                    if (dts.Count() > Holders.IntConstants.Get(318936))
                    {
                        resultDt = dts[Holders.IntConstants.Get(318940)];
                    }
                }
                catch (Exception)
                {
                    // Exceptions reach the caller unchanged, and the using block still disposes
                    // dc.
                    throw;
                }
            }

            // This runs after the connection is disposed and gives a single value that is shared
            // by all rows.
            columnValue = this.IsDispatchUserBill(m.DbName, headKey, m.BillHeadID);

            // The string column is added only when the Contains test, mapped to 1 or 0, equals the
            // configured constant. The loop then writes into every row, so an empty result gets
            // nothing.
            if ((resultDt.Columns.Contains(Holders.StringResources.GetString(4727865)) ? 1 : 0) == Holders.IntConstants.Get(318944))
            {
                resultDt.Columns.Add(Holders.StringResources.GetString(4727865), typeof(string));
            }

            foreach (DataRow dr in resultDt.Rows)
            {
                dr[Holders.StringResources.GetString(4727865)] = columnValue;
            }

            if ((resultDt.Columns.Contains(Holders.StringResources.GetString(4353664)) ? 1 : 0) == Holders.IntConstants.Get(318948))
            {
                resultDt.Columns.Add(Holders.StringResources.GetString(4353664), typeof(DataTable));
                if (resultDt.Rows.Count > Holders.IntConstants.Get(318952))
                {
                    resultDt.Rows[Holders.IntConstants.Get(318952)][Holders.StringResources.GetString(4353664)] = new DataTable();
                }
            }

            // The bill type is wrapped in the same delimiter on both sides before it is searched
            // for in the resource list. With delimiter d, type X matches only the entry dXd and
            // not a longer type that merely contains X.
            if ((Holders.StringResources.GetString(7988196).Contains(Holders.StringResources.GetString(18350) + m.BillType + Holders.StringResources.GetString(18350)) ? 1 : 0) == Holders.IntConstants.Get(318956))
            {
                // When the row count is at or below the threshold, the condition takes a
                // configured constant. Otherwise it is 1 only when dts has enough tables and the
                // indexed table has more rows than the threshold. The body runs whenever the
                // result is nonzero.
                if ((resultDt.Rows.Count <= Holders.IntConstants.Get(318960) ? Holders.IntConstants.Get(318972) : (dts.Length > Holders.IntConstants.Get(318964) && dts.Length > Holders.IntConstants.Get(318980) && dts[Holders.IntConstants.Get(318964)].Rows.Count > Holders.IntConstants.Get(318968) ? 1 : 0)) != 0)
                {
                    resultDt.Rows[Holders.IntConstants.Get(318976)][Holders.StringResources.GetString(4353664)] = dts[Holders.IntConstants.Get(318980)];
                }
            }

            return resultDt;
        }
        #endregion

        #region GetSaleItemIDAndName 查询商品数据用于调拨出入库 20200105 11:14:17
        /// <summary>
        /// 查询商品数据用于调拨出入库
        /// </summary>
        public string GetSaleItemIDAndName(string billType, string DBName)
        {
            string warehouseCode = "";
            // Each recognised billType picks its own DestID, and any other value falls to the
            // final else branch.
            string DestID = Holders.StringResources.GetString(24340);
            if (billType == Holders.StringResources.GetString(24345))
            {
                DestID = Holders.StringResources.GetString(24340);
            }
            else if (billType == Holders.StringResources.GetString(24467))
            {
                DestID = Holders.StringResources.GetString(24462);
            }
            else if (billType == Holders.StringResources.GetString(24491))
            {
                DestID = Holders.StringResources.GetString(24484);
            }
            else
            {
                DestID = Holders.StringResources.GetString(24410);
            }

            // The query text is built by concatenation, with billType passed through EscapeSql,
            // and only the first returned table is read.
            string s = Holders.StringResources.GetString(4431554) + EscapeSql(billType) + Holders.StringResources.GetString(4431804);
            DataTable dt = Holders.DtHelper.GetWebSQLHelper(DBName).Query(s).Tables[Holders.IntConstants.Get(319216)];
            if (dt.Rows.Count > Holders.IntConstants.Get(319220))
            {
                // Both tests must pass: the IsNullOrEmpty result, mapped to 1 or 0, must equal the
                // constant, and the trimmed cell text must contain the marker.
                if ((string.IsNullOrEmpty(dt.Rows[Holders.IntConstants.Get(319224)][Holders.StringResources.GetString(1021670)].ToString()) ? 1 : 0) == Holders.IntConstants.Get(319228))
                {
                    if (dt.Rows[Holders.IntConstants.Get(319232)][Holders.StringResources.GetString(1021670)].ToString().Trim().Contains(Holders.StringResources.GetString(8044526)))
                    {
                        // The parts are the text so far, a fixed piece, the cell value, a fixed
                        // piece, DestID and a closing piece. string.Concat turns a null element
                        // into empty text.
                        string[] ParmsArry = new string[Holders.IntConstants.Get(319236)];
                        ParmsArry[Holders.IntConstants.Get(319240)] = warehouseCode;
                        ParmsArry[Holders.IntConstants.Get(319244)] = Holders.StringResources.GetString(4431880);
                        object firstValue = dt.Rows[Holders.IntConstants.Get(319252)][Holders.StringResources.GetString(1021670)];
                        ParmsArry[Holders.IntConstants.Get(319248)] = firstValue == null ? null : firstValue.ToString();
                        ParmsArry[Holders.IntConstants.Get(319256)] = Holders.StringResources.GetString(8044539);
                        ParmsArry[Holders.IntConstants.Get(319260)] = DestID;
                        ParmsArry[Holders.IntConstants.Get(319264)] = Holders.StringResources.GetString(8044829);
                        warehouseCode = string.Concat(ParmsArry);

                        // The second block starts from the first block's output, so the result is
                        // two segments chained together.
                        string[] ParmsArry2 = new string[Holders.IntConstants.Get(319268)];
                        ParmsArry2[Holders.IntConstants.Get(319272)] = warehouseCode;
                        ParmsArry2[Holders.IntConstants.Get(319276)] = Holders.StringResources.GetString(8044918);
                        object secondValue = dt.Rows[Holders.IntConstants.Get(319284)][Holders.StringResources.GetString(1021670)];
                        ParmsArry2[Holders.IntConstants.Get(319280)] = secondValue == null ? null : secondValue.ToString();
                        ParmsArry2[Holders.IntConstants.Get(319288)] = Holders.StringResources.GetString(8044937);
                        ParmsArry2[Holders.IntConstants.Get(319292)] = DestID;
                        ParmsArry2[Holders.IntConstants.Get(319296)] = Holders.StringResources.GetString(8045203);
                        warehouseCode = string.Concat(ParmsArry2);
                    }
                }
            }
            // This is an empty string when there are no rows or when either test fails.
            return warehouseCode;
        }
        #endregion

        #region 用于前端查询单据列表
        public override DataTable GetBillListByQCode(GetBillListByQCodeModel Model)
        {
            DataTable resultDt = new DataTable();
            string filter = string.Empty;
            if ((string.IsNullOrEmpty(Model.XSS) ? 1 : 0) == Holders.IntConstants.Get(319300))
            {
                filter = filter + Holders.StringResources.GetString(5894788);
            }

            if ((string.IsNullOrEmpty(Model.YWLX) ? 1 : 0) == Holders.IntConstants.Get(319304))
            {
                filter = filter + Holders.StringResources.GetString(5894839);
            }

            if ((string.IsNullOrEmpty(Model.KPLX) ? 1 : 0) == Holders.IntConstants.Get(319308))
            {
                filter = filter + Holders.StringResources.GetString(4433253);
            }

            #region 配置参数

            string BTableName = Holders.StringResources.GetString(39445);
            string STableName = Holders.StringResources.GetString(4433308);
            string ATableName = Holders.StringResources.GetString(4433317);

            // One specific KPLX value switches all three table names together.
            if (Model.KPLX == Holders.StringResources.GetString(24413))
            {
                BTableName = Holders.StringResources.GetString(39399);
                STableName = Holders.StringResources.GetString(8045294);
                ATableName = Holders.StringResources.GetString(4433443);
            }

            #endregion

            StringBuilder sbSql = new StringBuilder();
            // The template receives the filter first and then the three table names, in that
            // order.
            sbSql.AppendFormat(Holders.StringResources.GetString(8045462), filter, BTableName, STableName, ATableName);

            using (DbContext dc = DbConnectionProvider.Default.Create(Model.DbName))
            {
                resultDt = Holders.DataTableQueryRunner.Query(dc, sbSql.ToString(), Holders.BillListQueryParams.Create(Model.KPLX, Model.YWLX, Model.XSS), null, null, (CommandType)Holders.IntConstants.Get(319332));
            }

            return resultDt;
        }
        #endregion
    }
}
