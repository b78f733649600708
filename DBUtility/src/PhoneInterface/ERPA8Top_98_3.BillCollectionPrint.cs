/*
 * Handles three bill operations: merging per-client collection amounts into a bill, recording that
 * a pickup bill was printed, and reading a sign-off record. For collections, a query of current
 * amounts feeds per-client update or insert statements. These are gathered into one batch, and its
 * single execution yields a Status value. The sign-off lookup reuses one filter fragment for three
 * queries and packs the results into one HashObject for Lib.CallInterface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility;
using Model.JsonClass;
using Model;
using RALMEVEL.HashObject;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取单据收款数据总结果对应的值
        /// </summary>
        /// <param name="DbName">数据库连接名</param>
        /// <param name="EditionName">版本名</param>
        /// <param name="BillID">订单或者单据ID</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="BillGatheringList">单据收款数据集合</param>
        /// <returns>执行结果状态</returns>
        public override int GetOriginBillCollectionData(string DbName, string EditionName, string BillID, string BillType, List<BillGathering> BillGatheringList)
        {
            decimal dTotalYsje = 0;
            // There are three outcomes. Status.Fail stays when the batch affects no rows, and
            // Status.True is set when it affects at least one. Status.False is set when anything
            // throws, including a cMoney that Convert.ToDecimal cannot parse.
            int nBillID = (int)Status.Fail;
            int? nCommandTimeout = null;
            CommandType? eCommandType = null;
            try
            {
                string sTableName = string.Empty; //单据表名
                // The literal "订单" selects the Dispatch table and "退货单" the REFRETURN table. Any
                // other bill type, null included, falls back to ORDERS.
                switch (BillType)
                {
                    case "订单":
                        sTableName = BaseModel.Dispatch;
                        break;
                    case "退货单":
                        sTableName = BaseModel.REFRETURN;
                        break;
                    default:
                        sTableName = BaseModel.ORDERS;
                        break;
                }
                string sQuerySql = string.Format(Sql.GetCollectionSalesOrderSql);
                StringBuilder sql = new StringBuilder();
                // The table name and bill id are sent as one key-value pair, both to the amount
                // query and again when the batch runs.
                using (DbContext cntMain = DBMaper.Db(DbName))
                {
                    //获取订单应收金额
                    DataTable dt = cntMain.ExecuteSqlDataTable(sql: sQuerySql, cmdParms: new KeyValueParameters2<string, string>(sTableName, BillID), trans: null, commandTimeout: nCommandTimeout, commandType: CommandType.Text);
                    bool bEvaluate = false; //用以标记是否找到收款客户对应的数据行
                    dTotalYsje = 0M;
                    sql.Append(Sql.BillCollectionSqlBegin);
                    sql.Append(Sql.BillCollectionSqlDeclare);
                    foreach (var itemClient in BillGatheringList)
                    {
                        // A client matches the row whose GUID equals its cClientFatherDeptID, and
                        // only the first matching row counts.
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["GUID"].ToString() == itemClient.cClientFatherDeptID)
                            {
                                bEvaluate = true;
                                // Adds the stored SKUQTY to the client's amount and writes it back
                                // into the caller's list item. For example, cMoney "50" with
                                // SKUQTY 20 becomes "70".
                                dTotalYsje = Convert.ToDecimal(row["SKUQTY"]);
                                decimal dMoney = Convert.ToDecimal(itemClient.cMoney) + dTotalYsje;
                                itemClient.cMoney = dMoney.ToString();
                                break;
                            }
                        }
                        if (bEvaluate)
                        {
                            // The flag is reset so the next client starts unmatched. A matched
                            // client gets an update statement, and an unmatched one gets an insert
                            // carrying its own amount.
                            bEvaluate = false;
                            sql.Append(Sql.TheBillCollectionTotalIsUpdatedSuccessfullyTrue);
                            sql.Append(string.Format(Sql.BillCollectionUpdateMoney, itemClient.cMoney));
                            sql.Append(Sql.BillCollectionUpdateWhere);
                            // Single quotes in the client id are doubled before it goes into the
                            // statement text.
                            sql.Append(string.Format(Sql.BillCollectionUpdateClient, itemClient.cClientFatherDeptID?.Replace("'", "''")));
                        }
                        else
                        {
                            sql.Append(Sql.TheBillCollectionTotalIsUpdatedSuccessfullyFalse);
                            sql.Append(string.Format(Sql.BillCollectionInsertClient, itemClient.cClientFatherDeptID?.Replace("'", "''")));
                            sql.Append(Sql.BillCollectionInsertSeparator);
                            sql.Append(string.Format(Sql.BillCollectionInsertMoney, Convert.ToDecimal(itemClient.cMoney)));
                            sql.Append(Sql.BillCollectionInsertEnd);
                        }
                    }

                    // A transaction is opened only for SQL Server contexts, but Commit below is
                    // called either way.
                    if (DBMaper.CONN_TYPE_SQLSERVER == (int)cntMain.ContextType)
                        cntMain.BeginTransaction();

                    try
                    {
                        if (cntMain.ExecuteSqlNonQuery(sql: sql.ToString(), cmdParms: new KeyValueParameters2<string, string>(sTableName, BillID), trans: cntMain.Transaction, commandTimeout: nCommandTimeout, commandType: eCommandType) > 0)
                        {
                            nBillID = (int)Status.True;
                        }

                        cntMain.Commit();
                    }
                    catch (Exception)
                    {
                        // Rollback is limited to SQL Server, where the transaction was opened. The
                        // rethrow lets the outer catch log the error and return Status.False.
                        if (DBMaper.CONN_TYPE_SQLSERVER == (int)cntMain.ContextType)
                            cntMain.Rollback();
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                nBillID = (int)Status.False;
                Log4Net.Instance.Error($"{Convert.ToString(Sql.LocalExceptionSituation)}{ex}");
            }

            return nBillID;
        }

        /// <summary>
        /// 提交提货单打印成功通知
        /// </summary>
        /// <param name="model">操作通知实体类</param>
        /// <returns>是否成功</returns>
        public override bool SubmitGraspBillPrintSuccess(SubmitGraspBillPrintSuccess model)
        {
            //拼接分割符
            string spiltText = Lib.Join(model.dstr_or_odno, model.DbName);
            string update = string.Format(Sql.UpdateSuccessOperationTime, model.ds_menuid, spiltText);

            // The affected-row count is ignored, so true is returned whenever the update does not
            // throw.
            DBMaper.Db(model.DbName).ExecuteSqlNonQuery(update);

            return true;
        }

        /// <summary>
        /// 根据签收单ID返回签收单详情
        /// </summary>
        /// <param name="model">请求实体类</param>
        /// <returns>签收单详细信息</returns>
        public override HashObject GetSignDetailBySignID(GetSignDetailBySignID model)
        {
            HashObject result = new HashObject();
            string sqlExtends = "";
            // Each non-empty id adds its own clause, with quotes doubled and a closing quote. If
            // both ids are empty, the three queries run with no extra filter.
            if ((string.IsNullOrEmpty(model.DETAIL_ID) ? 1 : 0) == 0)
            {
                sqlExtends = sqlExtends + Sql.AppendFilterBillIDByDetailID + model.DETAIL_ID.Replace("'", "''") + Symbol.SingleQuotationMark;
            }
            if ((string.IsNullOrEmpty(model.ORDERID) ? 1 : 0) == 0)
            {
                sqlExtends = sqlExtends + Sql.AppendFilterBillIDByOrderID + model.ORDERID.Replace("'", "''") + Symbol.SingleQuotationMark;
            }

            string sql = string.Format(Sql.SqlByGetTheSignListData, sqlExtends);
            DataTable dtSign = DBMaper.Db(model.DbName).ExecuteSqlDataSet(sql).Tables[0];
            // With no row, a blank NewRow is converted instead, so the main key is set whether or
            // not anything matched.
            if (dtSign.Rows.Count > 0)
            {
                result[Sql.SignMainKey] = DataTableHelper.Instance.RowToHashObject(dtSign, dtSign.Rows[0]);
            }
            else
            {
                result[Sql.SignMainKey] = DataTableHelper.Instance.RowToHashObject(dtSign, dtSign.NewRow());
            }

            sql = string.Format(Sql.SqlByGetTheSignDetailData, sqlExtends);
            dtSign = DBMaper.Db(model.DbName).ExecuteSqlDataSet(sql).Tables[0];
            if (dtSign.Rows.Count > 0)
            {
                result[Sql.SignDetailKey] = DataTableHelper.Instance.RowToHashObject(dtSign, dtSign.Rows[0]);
            }
            else
            {
                result[Sql.SignDetailKey] = DataTableHelper.Instance.RowToHashObject(dtSign, dtSign.NewRow());
            }

            sql = string.Format(Sql.SqlByGetTheSignGoodsData, sqlExtends);
            dtSign = DBMaper.Db(model.DbName).ExecuteSqlDataSet(sql).Tables[0];
            // The goods entry keeps every row as a list, while the header and detail entries keep
            // only one row each.
            result[Sql.SignListKey] = DataTableHelper.Instance.TableToHashObjectList(dtSign);

            return Lib.CallInterface(this, BillTools.SetResultJson, "", "", result);
        }
    }
}
