/*
 * Updates the dispatch state of one bill, records what changed, and sends notifications, all keyed
 * by model.BID in the database named by model.DbName. When the dispatch mode matches,
 * UpdateBIllDispatchState reads two snapshot tables and a row list, then runs one update inside a
 * transaction. Only if that update affects more rows than the configured threshold does it call
 * GetDispatchBillListSubBtype for each row and send two dispatch messages through SendMessageXG.
 * Any other mode returns without writing. GetVipCardTypeList runs a fixed query and returns one
 * table.
 */
using Model;
using Model.JsonClass;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// Runs only when GetDispatchBillMode maps model.DbName to one particular resource value.
        /// For any other mode sql stays empty, and the method returns before opening a write
        /// context.
        /// </summary>
        public override void UpdateBIllDispatchState(GetDispatchBillListModel model)
        {
            string sql = string.Empty;
            System.Data.DataTable CW_TABLE = new DataTable();
            System.Data.DataTable PW_TABLE = new DataTable();
            System.Data.DataTable bill = new DataTable();
            string strSql = "";
            string strSql2 = "";
            // dataBaseType is spliced into every query below. It takes the second resource value
            // only when model.TableName contains the given substring; otherwise it keeps the
            // default.
            string dataBaseType = Holders.StringResources.GetString(6337013);
            if (model.TableName.Contains(Holders.StringResources.GetString(24413)))
            {
                dataBaseType = Holders.StringResources.GetString(6337026);
            }
            string dbname = this.GetDispatchBillMode(model.DbName);
            string tableName = dbname;
            int? commandTimeout = null;
            if (tableName == Holders.StringResources.GetString(581256))
            {
                // Each query is built by concatenating resource fragments, with dataBaseType and
                // model.BID in fixed slots. The result goes through string.Format with an array of
                // nulls, so every placeholder in the text renders as empty.
                string[] sqlArray = new string[Holders.IntConstants.Get(329724)];
                sqlArray[Holders.IntConstants.Get(329728)] = Holders.StringResources.GetString(6337049);
                sqlArray[Holders.IntConstants.Get(329732)] = dataBaseType;
                sqlArray[Holders.IntConstants.Get(329736)] = Holders.StringResources.GetString(8600798);
                sqlArray[Holders.IntConstants.Get(329740)] = model.BID;
                sqlArray[Holders.IntConstants.Get(329744)] = Holders.StringResources.GetString(5026593);
                strSql = string.Format(string.Concat(sqlArray), new object[Holders.IntConstants.Get(329748)]);
                // CW_TABLE and PW_TABLE are read before the update, so the later messages carry
                // these rows as they were found. Both reads use the connection string for
                // model.DbName.
                CW_TABLE = DbHelperSQL.Query(PubConstant.GetConnectionString(model.DbName), strSql).Tables[0];

                string[] strArray = new string[Holders.IntConstants.Get(329752)];
                strArray[Holders.IntConstants.Get(329756)] = Holders.StringResources.GetString(6339675);
                strArray[Holders.IntConstants.Get(329760)] = dataBaseType;
                strArray[Holders.IntConstants.Get(329764)] = Holders.StringResources.GetString(8602394);
                strArray[Holders.IntConstants.Get(329768)] = model.BID;
                strArray[Holders.IntConstants.Get(329772)] = Holders.StringResources.GetString(5026593);
                strSql2 = string.Format(string.Concat(strArray), new object[Holders.IntConstants.Get(329776)]);
                PW_TABLE = DbHelperSQL.Query(PubConstant.GetConnectionString(model.DbName), strSql2).Tables[0];

                // bill is filled from the same strSql2 text as PW_TABLE, but through a separate
                // context that finally disposes even if the query throws. Its rows drive the
                // per-row calls after the update.
                DbContext readContext = DbConnectionProvider.Default.Create(model.DbName);
                try
                {
                    commandTimeout = null;
                    bill = Holders.DataTableQueryRunner.Query(readContext, strSql2, null, null, commandTimeout, (System.Data.CommandType)Holders.IntConstants.Get(329780));
                }
                finally
                {
                    if (readContext != null) readContext.Dispose();
                }

                // The update text has two halves, each pairing dataBaseType with model.BID, and it
                // runs as a single command inside the transaction below.
                string[] updateArray = new string[Holders.IntConstants.Get(329784)];
                updateArray[Holders.IntConstants.Get(329788)] = Holders.StringResources.GetString(8603688);
                updateArray[Holders.IntConstants.Get(329792)] = dataBaseType;
                updateArray[Holders.IntConstants.Get(329796)] = Holders.StringResources.GetString(8604494);
                updateArray[Holders.IntConstants.Get(329800)] = model.BID;
                updateArray[Holders.IntConstants.Get(329804)] = Holders.StringResources.GetString(6345697);
                updateArray[Holders.IntConstants.Get(329808)] = dataBaseType;
                updateArray[Holders.IntConstants.Get(329812)] = Holders.StringResources.GetString(6346805);
                updateArray[Holders.IntConstants.Get(329816)] = model.BID;
                updateArray[Holders.IntConstants.Get(329820)] = Holders.StringResources.GetString(5032671);
                sql = string.Format(string.Concat(updateArray), new object[Holders.IntConstants.Get(329824)]);
            }
            // An empty sql means the mode check failed, so nothing is written and no message is
            // sent.
            if (string.IsNullOrEmpty(sql))
            {
                return;
            }

            DbContext context = DbConnectionProvider.Default.Create(model.DbName);
            bool result;
            System.Nullable<System.Data.CommandType> commandType = null;
            try
            {
                try
                {
                    context.BeginTransaction();
                    // The only bound parameter is model.LoginID; BID is already embedded in the
                    // SQL text.
                    var parameters = new ParameterSet<string>(model.LoginID);
                    System.Data.IDbTransaction tran = context.Transaction;
                    commandTimeout = null;
                    commandType = null;
                    // result is true only when the affected-row count exceeds the configured
                    // threshold. An update at or below that count still commits, but everything
                    // after it is skipped.
                    result = Holders.ConnectionSqlExecutor.Execute(context, sql, parameters, tran, commandTimeout, commandType) > Holders.IntConstants.Get(329832);
                    context.Commit();
                }
                catch (Exception)
                {
                    // Rollback happens only if a transaction was started. The exception is then
                    // rethrown, so the caller sees the failure and no messages go out.
                    if (context.Transaction != null)
                    {
                        context.Rollback();
                    }
                    throw;
                }
                // Everything in this block runs after Commit. A failure here propagates to the
                // caller but cannot undo the committed update.
                if (result)
                {
                    //推送订单
                    IEnumerator rows = bill.Rows.GetEnumerator();
                    try
                    {
                        while (rows.MoveNext())
                        {
                            System.Data.DataRow row = (DataRow)rows.Current;
                            // For each row of bill, two of its column values are passed, together
                            // with the model, to GetDispatchBillListSubBtype.
                            this.GetDispatchBillListSubBtype(model, Convert.ToString(row[Holders.StringResources.GetString(5032811)]), Convert.ToString(row[Holders.StringResources.GetString(119730)]));
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed only when it implements IDisposable, which is
                        // the same cleanup a foreach performs.
                        IDisposable disposable = rows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }

                    // One SendMessageXG instance sends two messages: first for CW_TABLE, then for
                    // PW_TABLE. Each has its own flag constants, and the login name is looked up
                    // again for each.
                    SendMessageXG xg = new SendMessageXG();
                    SendMessageXG.SendMessageDispatchModel sendMessageDispatchModel = new SendMessageXG.SendMessageDispatchModel();
                    sendMessageDispatchModel.carBillOrOther = Holders.IntConstants.Get(329836);
                    sendMessageDispatchModel.isEtypeOrMore = Holders.IntConstants.Get(329840);
                    sendMessageDispatchModel.state = Holders.IntConstants.Get(329844);
                    sendMessageDispatchModel.editUserOrDate = Holders.IntConstants.Get(329848);
                    sendMessageDispatchModel.LoginId = model.LoginID;
                    sendMessageDispatchModel.LoginName = this.GetLoginName(model.LoginID, model.DbName);
                    sendMessageDispatchModel.DBName = model.DbName;
                    sendMessageDispatchModel.EditionName = model.EditionName;
                    sendMessageDispatchModel.ZTCode = "";
                    xg.SendDispatchMessage(CW_TABLE, sendMessageDispatchModel);

                    // A fresh model is built instead of reusing the first one, so no field set for
                    // the first message carries over.
                    sendMessageDispatchModel = new SendMessageXG.SendMessageDispatchModel();
                    sendMessageDispatchModel.carBillOrOther = Holders.IntConstants.Get(329852);
                    sendMessageDispatchModel.isEtypeOrMore = Holders.IntConstants.Get(329856);
                    sendMessageDispatchModel.state = Holders.IntConstants.Get(329860);
                    sendMessageDispatchModel.editUserOrDate = Holders.IntConstants.Get(329864);
                    sendMessageDispatchModel.LoginId = model.LoginID;
                    sendMessageDispatchModel.LoginName = this.GetLoginName(model.LoginID, model.DbName);
                    sendMessageDispatchModel.DBName = model.DbName;
                    sendMessageDispatchModel.EditionName = model.EditionName;
                    sendMessageDispatchModel.ZTCode = "";
                    xg.SendDispatchMessage(PW_TABLE, sendMessageDispatchModel);
                }
            }
            finally
            {
                // The write context is disposed on every path, including the rethrow after a
                // rollback.
                if (context != null) context.Dispose();
            }
        }

        /// <summary>
        /// 获取会员卡类型
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public override DataTable GetVipCardTypeList(GetGetVipCardTypeListObject m)
        {
            // A fixed query with no parameters; it returns the table at the configured index of
            // the DataSet read for m.DbName.
            string sql = Holders.StringResources.GetString(8605234);
            return Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(sql).Tables[Holders.IntConstants.Get(329868)];
        }
    }


}
