/*
 * Updates one bill's dispatch state inside a transaction, then fans out follow-up work from tables
 * read before the write. UpdateBIllDispatchState builds SQL only when GetDispatchBillMode returns
 * one particular mode string. For any other mode the update text stays empty, and the method
 * returns without reading or writing anything. The reads (dataTable3, dataTable4 and dataTable)
 * must run before the update: their rows drive the per-row GetDispatchBillListSubBtype calls and
 * the two SendDispatchMessage calls. GetVipCardTypeList ignores its argument.
 */
using log4net;
using Model;
using Model.JsonClass;
using Holders;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns nothing. Exceptions from the update propagate after rollback, so callers see
        /// failures only as exceptions.
        /// </summary>
        public override void UpdateBIllDispatchState(GetDispatchBillListModel model)
        {
            string text = string.Empty;
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            DataTable dataTable4 = new DataTable();
            string cmdText = "";
            string cmdText2 = "";
            // text2 starts as one resource string and is swapped for another when TableName
            // contains a given substring. It is spliced into all three SQL texts, so the choice
            // decides which table every query here touches.
            string text2 = StringResources.GetString(6337013);
            if (model.TableName.Contains(StringResources.GetString(24413)))
            {
                text2 = StringResources.GetString(6337026);
            }
            // The dispatch mode gates the whole method. Only a match with this single resource
            // value produces update text; every other mode falls through to the empty-text return.
            string jsonByProcNo = this.GetDispatchBillMode(model.DbName);
            string text3 = jsonByProcNo;
            string text4 = text3;
            int? num = default(int?);
            if (text4 == StringResources.GetString(581256))
            {
                // Array length and slot indexes all come from IntConstants. model.BID is
                // concatenated straight into the text. string.Format then runs with an object
                // array whose elements are all null, so any format items in the resource text
                // become empty strings.
                string[] value = new string[IntConstants.Get(289152)];
                value[IntConstants.Get(289156)] = StringResources.GetString(6337049);
                value[IntConstants.Get(289160)] = text2;
                value[IntConstants.Get(289164)] = StringResources.GetString(6338017);
                value[IntConstants.Get(289168)] = model.BID;
                value[IntConstants.Get(289172)] = StringResources.GetString(5026593);
                cmdText = string.Format(string.Concat(value), new object[IntConstants.Get(289176)]);
                // dataTable3 is read through DbHelperSQL and is later passed, unchanged, to the
                // first SendDispatchMessage call.
                dataTable3 = DbHelperSQL.Query(PubConstant.GetConnectionString(model.DbName), cmdText).Tables[0];
                string[] value2 = new string[IntConstants.Get(289180)];
                value2[IntConstants.Get(289184)] = StringResources.GetString(6339675);
                value2[IntConstants.Get(289188)] = text2;
                value2[IntConstants.Get(289192)] = StringResources.GetString(6340665);
                value2[IntConstants.Get(289196)] = model.BID;
                value2[IntConstants.Get(289200)] = StringResources.GetString(5026593);
                cmdText2 = string.Format(string.Concat(value2), new object[IntConstants.Get(289204)]);
                // dataTable4 holds the cmdText2 result and feeds the second SendDispatchMessage
                // call.
                dataTable4 = DbHelperSQL.Query(PubConstant.GetConnectionString(model.DbName), cmdText2).Tables[0];
                DbContext context = DbConnectionProvider.Default.Create(model.DbName);
                try
                {
                    DbContext queryContext = context;
                    string queryText = cmdText2;
                    num = null;
                    // The same cmdText2 is read a second time through a separate DbContext, which
                    // the finally block disposes. These rows drive the per-row loop after the
                    // update.
                    dataTable = DataTableQueryRunner.Query(queryContext, queryText, null, null, num, (CommandType)IntConstants.Get(289208));
                }
                finally
                {
                    if (context != null)
                    {
                        context.Dispose();
                    }
                }
                // The update text splices text2 and model.BID in twice each, in alternating slots,
                // around resource fragments.
                string[] value3 = new string[IntConstants.Get(289212)];
                value3[IntConstants.Get(289216)] = StringResources.GetString(6342029);
                value3[IntConstants.Get(289220)] = text2;
                value3[IntConstants.Get(289224)] = StringResources.GetString(6342835);
                value3[IntConstants.Get(289228)] = model.BID;
                value3[IntConstants.Get(289232)] = StringResources.GetString(6345697);
                value3[IntConstants.Get(289236)] = text2;
                value3[IntConstants.Get(289240)] = StringResources.GetString(6346805);
                value3[IntConstants.Get(289244)] = model.BID;
                value3[IntConstants.Get(289248)] = StringResources.GetString(5032671);
                text = string.Format(string.Concat(value3), new object[IntConstants.Get(289252)]);
            }
            // Empty text means the mode check failed, so no statement is run and no messages are
            // sent.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            DbContext updateContext = DbConnectionProvider.Default.Create(model.DbName);
            bool updated;
            CommandType? commandType = default(CommandType?);
            try
            {
                // This starting value from IntConstants is overwritten by the execute result
                // below. If Execute throws, the catch rethrows, so the starting value is never
                // read.
                updated = IntConstants.Get(289256) != 0;
                try
                {
                    IDbTransaction transaction = updateContext.BeginTransaction();
                    DbContext executeContext = updateContext;
                    string executeText = text;
                    // LoginID is the only parameter value bound to the update. The bill id and
                    // table come from the spliced text.
                    ParameterSet<string> parameters = new ParameterSet<string>(model.LoginID);
                    IDbTransaction currentTransaction = updateContext.Transaction;
                    num = null;
                    int? timeout = num;
                    commandType = null;
                    // updated is true only when the affected-row count exceeds an IntConstants
                    // threshold. Commit runs only after Execute returns.
                    updated = ConnectionSqlExecutor.Execute(executeContext, executeText, parameters, currentTransaction, timeout, commandType) > IntConstants.Get(289260);
                    updateContext.Commit();
                }
                catch (Exception)
                {
                    // On any failure the open transaction is rolled back and the exception
                    // rethrown. Neither the loop nor any message runs, and the outer finally still
                    // disposes updateContext.
                    if (updateContext.Transaction != null)
                    {
                        updateContext.Rollback();
                    }
                    throw;
                }
                if (updated)
                {
                    SendMessageXG sender;
                    SendMessageXG.SendMessageDispatchModel gcz;
                    // Each row of dataTable supplies two column values to
                    // GetDispatchBillListSubBtype. Its boolean result is discarded, so a failed
                    // sub-update does not stop the loop or the messages.
                    IEnumerator enumerator = dataTable.Rows.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            DataRow gc = (DataRow)enumerator.Current;
                            bool rowUpdated = this.GetDispatchBillListSubBtype(model, Convert.ToString(gc[StringResources.GetString(5032811)]), Convert.ToString(gc[StringResources.GetString(119730)]));
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                    // Two message models go out from one sender, differing only in their four
                    // IntConstants-derived fields and their table. LoginName is looked up again
                    // for each.
                    sender = new SendMessageXG();
                    gcz = new SendMessageXG.SendMessageDispatchModel();
                    gcz.carBillOrOther = IntConstants.Get(289264);
                    gcz.isEtypeOrMore = IntConstants.Get(289268);
                    gcz.state = IntConstants.Get(289272);
                    gcz.editUserOrDate = IntConstants.Get(289276);
                    gcz.LoginId = model.LoginID;
                    gcz.LoginName = this.GetLoginName(model.LoginID, model.DbName);
                    gcz.DBName = model.DbName;
                    gcz.EditionName = model.EditionName;
                    gcz.ZTCode = "";
                    sender.SendDispatchMessage(dataTable3, gcz);
                    gcz = new SendMessageXG.SendMessageDispatchModel();
                    gcz.carBillOrOther = IntConstants.Get(289280);
                    gcz.isEtypeOrMore = IntConstants.Get(289284);
                    gcz.state = IntConstants.Get(289288);
                    gcz.editUserOrDate = IntConstants.Get(289292);
                    gcz.LoginId = model.LoginID;
                    gcz.LoginName = this.GetLoginName(model.LoginID, model.DbName);
                    gcz.DBName = model.DbName;
                    gcz.EditionName = model.EditionName;
                    gcz.ZTCode = "";
                    sender.SendDispatchMessage(dataTable4, gcz);
                }
            }
            finally
            {
                if (updateContext != null)
                {
                    updateContext.Dispose();
                }
            }
        }
        /// <summary>
        /// The argument is not read. The result is a new DataTable with no columns or rows.
        /// </summary>
        public override DataTable GetVipCardTypeList(GetGetVipCardTypeListObject m)
        {
            return new DataTable();
        }
    }
}
