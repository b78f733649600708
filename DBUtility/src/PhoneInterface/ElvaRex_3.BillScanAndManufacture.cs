/*
 * Backs the phone-interface queries for scanned codes, bill lists and brand totals.
 * GetBillReportOfBillHead builds the query from the scanned code, runs it through dbContext and
 * then adjusts the PDA column of the result. GetSaleItemIDAndName reads one settings row for a
 * bill type and returns a where fragment taken from it. GetBillListByQCode builds a filter from
 * the blank inputs and sends the inputs as query parameters. The five manufacture-query and submit
 * methods only return the first table from BuildTable(Const.constDocument) and never touch the
 * database.
 */
using Model;
using Model.JsonClass;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// v3DravoZo_98_3供应链版的相关接口
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 根据扫码的条码信息获取对应单据的列表信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBillReportOfBillHead(GetBillReportOfBillHeadObject model)
        {
            // The query text depends only on the scanned code and the database name. The where
            // fragment and the other options travel separately in optSelect.
            string sql = GetBillReportOfBillHeadSQL(model.qcode, model.DBName);

            // Fallback result: if the query returns too few tables, this default table is what the
            // caller gets.
            DataTable dt = GetDefaultTable();

            // Only a placeholder; the using block below replaces it with the query result.
            DataTable[] dts = BuildTable(Const.constDocument);

            string paraFZW = string.Empty;
            // The bill-number filter for the scanned code is built here and passed inside the
            // options object rather than spliced into sql.
            string BillNumSQLWhere = GetQCodeSQLWhereBillNumber(model.DBName, model.qcode, Const.constTrueValue, model.billL);


            // Bundles the locate type, code, the two location column names and the bill-number
            // filter into the second argument of GetDataSet.
            object optSelect = BuildManufactureBillOpptions(
                model.locateType,
                model.qcode,
                model.wh_location_PDAColumn,
                model.wh_location_DataColumn,
                BillNumSQLWhere);
            using (var db = dbContext(model.DBName))
            {
                try
                {
                    // The language lookup gives the error text that GetDataSet receives for a
                    // failed read.
                    string myText = (TryGetLanguageWord(model.DBName, Const.constOpp1002895, Const.constOpp1035828));//获取单据数据错误，请联系服务器端管理员！
                    dts = db.GetDataSet(sql, optSelect, null, null, myText, Const.constText);
                    // The query's table is taken only when more than Const.constTrueValue tables
                    // come back. Otherwise dt stays the default table.
                    if (dts.Count() > Const.constTrueValue)
                    {
                        dt = dts[Const.constFZW];
                    }
                }
                catch (Exception)
                {
                    // Rethrows unchanged, so the caller gets the original exception and stack
                    // trace.
                    throw;
                }
            }

            if (dt.Rows.Count > Const.constZeroValue)
            {
                DataColumn lang_PDAColumn = new DataColumn(Const.constPDA, typeof(string), null);
                // The PDA column is added and filled only when it is missing. A PDA column already
                // in the result keeps its own values.
                if (!(dt.Columns.Contains(Const.constPDA)))
                {
                    dt.Columns.Add(lang_PDAColumn);
                    for (int i = Const.constZeroValue; i < dt.Rows.Count; i++)
                    {
                        // Each row's PDA value is the string form of its lang column, copied row
                        // by row.
                        dt.Rows[i][lang_PDAColumn] = dt.Rows[i][Const.constLang].ToStr();
                    }
                }
            }

            string[] constArr = { Const.constFPR, "BCPS", Const.constBPGGXH, Const.constBPYS, Const.constZPSL };
            // For these database names only, the PDA text is capped. Earlier steps guarantee that
            // any table with rows has a PDA column.
            if (constArr.Contains(model.DBName))
            {
                if (dt.Rows.Count > Const.constZeroValue)
                {
                    if ((dt.Rows[Const.constZeroValue][Const.constPDA].ToStr().Length) > Const.constTwentyValue)
                    {
                        // Only the first row is shortened, to its first Const.constTwentyValue
                        // characters. Later rows keep their full text.
                        dt.Rows[Const.constZeroValue][Const.constPDA] = dt.Rows[Const.constZeroValue][Const.constPDA].ToStr().Substring(Const.constZeroValue, Const.constTwentyValue);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// 根据出入库单类型获取相应的商品信息
        /// </summary>
        /// <param name="billType"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public string GetSaleItemIDAndName(string billType, string DBName)
        {
            // Stays empty, and is returned as empty, when no settings row exists or either check
            // below fails.
            string whereItem = string.Empty;
            string col = Const.constOpp1036972;
            if (billType.Equals(Const.constOpp1036975))
            {
                col = Const.constOpp1036972;
            }
            else if (billType.Equals(Const.constOpp10361051))
            {
                col = Const.constOpp1036794;
            }
            else if (billType.Equals(Const.constOpp1036935))
            {
                col = Const.constOpp1037194;
            }
            else
            {
                col = Const.constOpp1037564;
            }

            // billType is escaped with EscapeSql before it is formatted into the settings query.
            string sqlQueryDefSql = string.Format(Const.constOpp1036573, EscapeSql(billType), Const.constOpp1000053);

            DataTable dtRoleMessage = dbContext(DBName).GetDataSet(sqlQueryDefSql)[Const.constZeroValue];

            if (dtRoleMessage.Rows.Count > Const.constZeroValue)
            {
                // The fragment is returned only when the flag column equals Const.constTrueSign
                // and the Const.constOpp1002308 column is not blank. The value itself comes from a
                // third column, Const.constOpp1002314.
                if (ToolsClass.ObjToStr(dtRoleMessage.Rows[Const.constZeroValue][Const.constOpp1001966]).Equals(Const.constTrueSign))
                {
                    if (!(string.IsNullOrWhiteSpace(ToolsClass.ObjToStr(dtRoleMessage.Rows[Const.constZeroValue][Const.constOpp1002308]))))
                    {
                        whereItem = ToolsClass.ObjToStr(dtRoleMessage.Rows[Const.constZeroValue][Const.constOpp1002314]);
                    }
                }
            }

            return whereItem;
        }
        public override DataTable GetBillListByQCode(GetBillListByQCodeModel Model)
        {
            DataTable dt = GetDefaultTable();
            string cusSql = string.Empty;
            // A fragment is appended for each of the three inputs that is blank or whitespace, so
            // cusSql grows by up to three pieces.
            if (string.IsNullOrWhiteSpace(Model.CusIDTextBox))
            {
                cusSql = string.Concat(cusSql, Const.constOpp1037942);
            }
            if (string.IsNullOrWhiteSpace(Model.OrDeliveryCodeTextBox))
            {
                cusSql = string.Concat(cusSql, Const.constOpp1038012);
            }
            if (string.IsNullOrWhiteSpace(Model.toPurchaseOrderID))
            {
                cusSql = string.Concat(cusSql, Const.constOpp1038071);
            }

            string BillTypeZSE = Const.constOpp22384;
            string BillTypeItemsZSE = Const.constOpp1038136;
            string BillTypeDetailSZE = Const.constOpp1038145;
            string BillTypeDetailZSEA = Const.constOpp115701;
            // For the database named by DRAVOZO98_5DBName, all four table-name arguments switch to
            // that database's constants.
            if (Model.DBName.Equals(DRAVOZO98_5DBName))
            {
                BillTypeZSE = Const.constOpp8262;
                BillTypeItemsZSE = Const.constOpp8263;
                BillTypeDetailSZE = Const.constOpp8264;
                BillTypeDetailZSEA = Const.constOpp8265;
            }

            StringBuilder sb = new StringBuilder();
            // Const.constEightBlank is the template here: cusSql fills {0} and the four table
            // names fill {1} to {4}.
            sb.AppendFormat(Const.constEightBlank, cusSql, BillTypeZSE, BillTypeItemsZSE, BillTypeDetailSZE, BillTypeDetailZSEA);
            using (var db = dbContext(Model.DBName))
            {
                // The three inputs go in as an anonymous parameter object, so their values are not
                // formatted into the SQL text.
                var api = db.GetDataTable(sb.ToString(), new { Model.toPurchaseOrderID, Model.OrDeliveryCodeTextBox, Model.CusIDTextBox }, null, null, CommandType.Text);
                return api;
            }
        }
        /// <summary>
        /// 生产单查询 - 单据列表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillList(GetManufactureBillQueryOfBillList Model)
        {
            // Returns a table shaped by BuildTable without running any query; the model is
            // ignored.
            return BuildTable(Const.constDocument)[Const.constZeroValue];
        }

        /// <summary>
        /// 生产单查询 - 单据单头
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillHead(GetManufactureBillQueryOfBillHead Model)
        {
            return BuildTable(Const.constDocument)[Const.constZeroValue];
        }

        /// <summary>
        /// 生产单查询 - 单据表身
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillBody(GetManufactureBillQueryOfBillBody Model)
        {
            return BuildTable(Const.constDocument)[Const.constZeroValue];
        }

        /// <summary>
        /// 生产单查询 - 生成拣货单
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable SubmitPickBillData(SubmitPickBillData Model)
        {
            return BuildTable(Const.constDocument)[Const.constZeroValue];
        }

        /// <summary>
        /// 生产单查询 - 生成完工单
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable SubmitCompletionBillData(SubmitCompletionBillData Model)
        {
            return BuildTable(Const.constDocument)[Const.constZeroValue];
        }

        /// <summary>
        /// 归属客户、品牌查询汇总
        /// </summary>
        /// <param name="uPback"></param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandYSTotal(BTypeBrandYSTotal uPback)
        {
            // DBName is formatted into the SQL text, but the connection comes from WareHouse.
            string sql = string.Format(Const.constOpp114081, uPback.DBName);

            return dbContext(uPback.WareHouse).GetDataSet(sql)[Const.constZeroValue];
        }

    }
}
