/*
 * Runs order-production queries against one account's database context.
 * KHTGetOrderProductionBillList builds extra filter text from model placeholders, inserts it into
 * a stored script and runs it inside a transaction. KHTGetOrderProductionData runs separate read
 * queries, each on its own context, and packs the results into one dictionary under the keys
 * "Data", "dd041TableData" and "HelpPropertyName". Neither method sets ResCode or ResMessage.
 */
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {

        #region 获取下次的生产单

        #region Command

        /// <summary>
        /// 获取下次的生产单
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable KHTGetOrderProductionBillList(Model.OrderClassModel.KHTGetOrderProductionBillListModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable ResDatatable = new DataTable();

            string pWhereItem = string.Empty;

            // A date filter is added only when DateStart converts to the "1900-01-01" placeholder,
            // and then it is the fixed bound '08/01/2010'. Any other DateStart adds no condition
            // here, and the same holds for DateEnd below.
            if (ObjToStr(Model.DateStart) == "1900-01-01")
            {
                pWhereItem = pWhereItem.JoinWithString("\r\n   " + " AND RQ >=" + " {0}".FormatWith("'08/01/2010'")); 
            }

            if (ObjToStr(Model.DateEnd) == "1900-01-01")
            {
                pWhereItem = pWhereItem.JoinWithString("\r\n   " + " AND RQ <=" + " {0}".FormatWith("'08/01/2030'"));
            }


            // An empty ttl140_DD025 adds the '剩余生产' status filter; a non-empty value adds nothing.
            if (ObjToStr(Model.ttl140_DD025) == "")
            {
                pWhereItem=pWhereItem.JoinWithString("\r\n   " + " AND ttl140.DD025 =" + "{0}".FormatWith("'剩余生产'"));
            }

            // Every fragment begins with " AND ", so the text extends whatever condition the
            // script has in front of its {0} slot. With both dates at the placeholder and DD025
            // empty, all three conditions are inserted.
            string pSQL = KFSqlScript.KHT订单UPDATE剩余生产SQL.FormatWith( pWhereItem);


            #region  事务操作

            using (DbContext entities = OperationHelper.getDalratiaDbContext(Model.AccountId))
            {
                // The transaction is passed to ExecuteDataTable so the script runs inside it, and
                // it is committed only after the table has been read.
                IDbTransaction transaction = DBHelper.BeginProTransaction(entities);

                try
                {
                    ResDatatable = entities.ExecuteDataTable(pSQL, null, transaction, null, CommandType.Text);

                    DBHelper.CommitProTransaction(entities);
                }
                catch
                {
                    // A rollback is attempted only while a transaction is still open. The bare
                    // throw then rethrows the original exception with its stack trace intact.
                    if (DBHelper.IsBeginProTransaction(entities)) {
                        DBHelper.RollbackProTransaction(entities);
                    }
                    throw;
                }

            }

            #endregion

            return ResDatatable;
        }

        /// <summary>
        /// 获取生产数据
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override Dictionary<string, object> KHTGetOrderProductionData(Model.OrderClassModel.KHTGetOrderProductionDataModel Model, ref string ResCode, ref string ResMessage)
        {
            // pWhere depends only on the account and is used only by the per-customer order query
            // in the loop below.
            string pWhere = POrderWhereItem(Model.AccountId);

            #region 预处理

            DataTable dtTempOrder = new DataTable();
            Dictionary<string, object> Results = new Dictionary<string, object>();

            //第三方来源订单编号 预处理tempOrder
            string pSQL = string.Format(KFSqlScript.KHT获取订单预处理tempOrderSQL);

            using (DbContext entities = OperationHelper.getDalratiaDbContext(Model.AccountId))
            {
                // Model.WhereItemList is passed as a named parameter; the help query later in this
                // method uses the same parameter.
                dtTempOrder = entities.ExecuteDataTable(pSQL, new { Model.WhereItemList }, null, null, CommandType.Text);
            }
            if (dtTempOrder.Rows.Count > 0)
            {
                // If no rows come back, NewRow supplies a blank row with the table's columns.
                // FormatDataTable therefore always gets a row, and "Data" is present either way.
                Results.Add("Data", DBHelper.FormatDataTable(dtTempOrder, dtTempOrder.Rows[0]));
            }
            else
            {
                Results.Add("Data", DBHelper.FormatDataTable(dtTempOrder, dtTempOrder.NewRow()));
            }
            

            //获取CZ 客户简称及客户编码
            List<Dictionary<string, object>> dd041TableData = new List<Dictionary<string, object>>();
            Dictionary<string, object> Dic;
            DataTable dtSource = new DataTable();

            pSQL = string.Format(KFSqlScript.KHT订单获取客户简称及客户编码sql);
            using (DbContext entities = OperationHelper.getDalratiaDbContext(Model.AccountId))
            {
                dtSource = entities.ExecuteDataTable(pSQL, new { Model.WhereItemList }, null, null, CommandType.Text);
            }
            DataTable dtOrder = new DataTable();
            if (dtSource.Rows.Count > 0)
            {
                // For each customer row, eight columns are copied as strings, where a DBNull
                // becomes "". A further query then loads that customer's orders by DD010 on a
                // fresh context, so N customers cost N extra round trips.
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    Dic = new Dictionary<string, object>();
                    Dic.Add("DD010", dtSource.Rows[i]["DD010"].ToString());
                    Dic.Add("DD012", dtSource.Rows[i]["DD012"].ToString());
                    Dic.Add("SFA072", dtSource.Rows[i]["SFA072"].ToString());
                    Dic.Add("SFA070", dtSource.Rows[i]["SFA070"].ToString());
                    Dic.Add("Field5", dtSource.Rows[i]["Field5"].ToString());
                    Dic.Add("Field6", dtSource.Rows[i]["Field6"].ToString());
                    Dic.Add("Field7", dtSource.Rows[i]["Field7"].ToString());
                    Dic.Add("Field8", dtSource.Rows[i]["Field8"].ToString());

                    pSQL = KFSqlScript.KHT获取订单信息SQL.FormatWith(pWhere);
                    using (DbContext entities = OperationHelper.getDalratiaDbContext(Model.AccountId))
                    {
                        dtOrder = entities.ExecuteDataTable(pSQL, new { DD010 = dtSource.Rows[i]["DD010"].ToString() }, null, null, CommandType.Text);
                    }
                    // dtOrder is reassigned to a new table on every pass, so each dictionary keeps
                    // its own order table.
                    Dic.Add("dtOrder", dtOrder);
                    dd041TableData.Add(Dic);
                }
                Results.Add("dd041TableData", dd041TableData);
            }
            else
            {
                // An empty list keeps the "dd041TableData" key present when no customers match.
                Results.Add("dd041TableData", new List<Dictionary<string, object>>());
            }
           

            //帮助文件
            pSQL = string.Format(KFSqlScript.KHT订单生产信息帮助文件sql);

            DataTable ResDatatable = new DataTable();
            using (DbContext entities = OperationHelper.getDalratiaDbContext(Model.AccountId))
            {
                ResDatatable = entities.ExecuteDataTable(pSQL, new { Model.WhereItemList }, null, null, CommandType.Text);
            }
            if (ResDatatable.Rows.Count > 0)
            {
                // This uses the same first-row-or-blank-row pattern as "Data", so
                // "HelpPropertyName" always exists.
                Results.Add("HelpPropertyName", DBHelper.FormatDataTable(ResDatatable, ResDatatable.Rows[0]));
            }
            else
            {
                Results.Add("HelpPropertyName", DBHelper.FormatDataTable(ResDatatable, ResDatatable.NewRow()));
            }

            #endregion

            return Results;
        }
        #endregion


        #endregion

    }
}
