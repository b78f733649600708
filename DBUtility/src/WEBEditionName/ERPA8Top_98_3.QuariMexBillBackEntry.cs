/*
 * Takes a bill-back request, marks the matching bill lines in the ERP database and passes each
 * line to the dispatch routines, reporting the outcome as a string: empty means success, anything
 * else is a message. It builds a bill filter from the model, then runs the same settings query
 * text as GetWltQuariMexByBillBackEntryData to choose a column list and filter, and runs a detail
 * query with them. If the result passes two value checks, one batched update marks every returned
 * row. Each row is then appended to the caller's BillData and passed to DispatchBillCourse and
 * WriteGraspBill. Every database step opens its own context from model.ConfigSettings.
 */
using Holders;
using Model;
using Model.JsonClass;
using static Model.Web_Query;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        ///  出库单缷批次退仓 免转单
        /// </summary>
        public override string GetWltQuariMexByBillBackEntry(SubmitBSBillBackModel model, ref List<DispatchData> BillData)
        {
            DataTable dtDBSchema = new DataTable();
            DataTable dt = new DataTable();

            #region 公共变量
            string BherArray = "";
            string sql = "";
            string SQL = "";
            string strWhere = "";
            string strHead = "";
            #endregion
            // A single bill code takes precedence. Only when BillBackspace is empty are the
            // outgoing and receiving codes combined into the filter instead.
            if (!string.IsNullOrEmpty(model.BillBackspace))
            {
                BherArray = BherArray + string.Format(StringResources.GetString(1307417), SqlText(model.BillBackspace));
            }
            else
            {
                BherArray = BherArray + string.Format(StringResources.GetString(1311744), SqlText(model.BillBackspaceOut), SqlText(model.ReceiveBillBackspace));
            }
            // The context is disposed when the using block ends, and each later step opens a fresh
            // one, so no connection or transaction spans the read, the update and the dispatch
            // calls.
            using (DbContext dbcontctERPDB = ContextFactory.Instance.ConnectERPData(model.ConfigSettings))
            {
                sql = string.Format(StringResources.GetString(1307474));
                DbContext context = dbcontctERPDB;
                dt = SqlHelper.ExecuteDataTable(context, sql);
            }
            // When the settings query returns no rows the detail query is skipped, dtDBSchema
            // stays empty and the method returns the message in the final else.
            if (dt.Rows.Count > 0)
            {
                // The default column list and filter are used only when there is exactly one
                // settings row and its kind matches. Every other shape of the settings table goes
                // to the row-by-row build.
                if (Convert.ToString(dt.Rows[0][StringResources.GetString(119713)]) == StringResources.GetString(24413) && dt.Rows.Count == 1)
                {
                    strHead = StringResources.GetString(1307636);
                    strWhere = string.Format(StringResources.GetString(1307659));
                }
                else
                {
                    strHead = StringResources.GetString(1307696);
                    // Each row of one of three kinds appends one fragment, chosen by its second
                    // field; rows of other kinds add nothing.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (Convert.ToString(dt.Rows[i][StringResources.GetString(119713)]) == StringResources.GetString(24345))
                        {
                            if (Convert.ToString(dt.Rows[i][StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                strWhere = strWhere + string.Format(StringResources.GetString(1307717));
                            }
                            else
                            {
                                strWhere = strWhere + string.Format(StringResources.GetString(1307794));
                            }
                        }
                        if (Convert.ToString(dt.Rows[i][StringResources.GetString(119713)]) == StringResources.GetString(24467))
                        {
                            if (Convert.ToString(dt.Rows[i][StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                strWhere = strWhere + string.Format(StringResources.GetString(1307873));
                            }
                            else
                            {
                                strWhere = strWhere + string.Format(StringResources.GetString(1307950));
                            }
                        }
                        if (Convert.ToString(dt.Rows[i][StringResources.GetString(119713)]) == StringResources.GetString(24655))
                        {
                            if (Convert.ToString(dt.Rows[i][StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                strWhere = strWhere + string.Format(StringResources.GetString(1308029));
                            }
                            else
                            {
                                strWhere = strWhere + string.Format(StringResources.GetString(1308112));
                            }
                        }
                    }
                    // The text from the last separator onward is cut off. If no separator is
                    // present, strWhere is kept whole, including when it is empty.
                    int idxLast = strWhere.LastIndexOf(StringResources.GetString(1308195));
                    if (idxLast >= 0)
                    {
                        strWhere = strWhere.Remove(idxLast);
                    }
                }
                using (DbContext dbcontctERPDB = ContextFactory.Instance.ConnectERPData(model.ConfigSettings))
                {
                    // The bill filter, the column list and the built filter fill the detail
                    // query's three placeholders in that order.
                    SQL = string.Format(StringResources.GetString(1311839), BherArray, strHead, strWhere);
                    DbContext context = dbcontctERPDB;
                    dtDBSchema = SqlHelper.ExecuteDataTable(context, SQL);
                }
            }

            if (dtDBSchema.Rows.Count > 0)
            {
                // Two cells picked by fixed indices are checked in turn. Below one bound returns
                // one message and above another returns a different one; nothing is written in
                // either case.
                if (Convert.ToInt32(dtDBSchema.Rows[IntConstants.Get(76880)][IntConstants.Get(76884)]) < IntConstants.Get(76888))
                {
                    return StringResources.GetString(22588);
                }
                else if (Convert.ToInt32(dtDBSchema.Rows[IntConstants.Get(76892)][IntConstants.Get(76896)]) > IntConstants.Get(76900))
                {
                    return StringResources.GetString(114708);
                }
                else
                {
                    string strUpdateSQL = "";
                    DispatchBillPubClass dispatchBillPubClass = new DispatchBillPubClass();

                    // The update statements for all rows are joined into one batch. Each statement
                    // is stamped with PGIDBillBackspace and the current local time and keyed by a
                    // column of its row.
                    foreach (DataRow row in dtDBSchema.Rows)
                    {
                        strUpdateSQL = strUpdateSQL + string.Format(StringResources.GetString(1314153) + SqlText(model.PGIDBillBackspace) + StringResources.GetString(1314307) + DateTime.Now.ToString(StringResources.GetString(64649)) + StringResources.GetString(1314344) + Convert.ToString(row[StringResources.GetString(134330)]) + StringResources.GetString(346083));
                    }

                    if (!string.IsNullOrEmpty(strUpdateSQL))
                    {
                        using (DbContext dbcontctERPDB = ContextFactory.Instance.ConnectERPData(model.ConfigSettings))
                        {
                            DbContext context = dbcontctERPDB;
                            // The batch runs before the try block, so a failure here propagates to
                            // the caller instead of coming back as a message, and nothing is added
                            // to BillData.
                            SqlHelper.ExecuteNonQuery(context, strUpdateSQL);
                            try
                            {
                                // Rows are dispatched one by one after the update has already run.
                                // If any row throws, its message is returned: rows handled before
                                // it stay in BillData with their dispatch work done, and later
                                // rows are not processed.
                                foreach (DataRow row in dtDBSchema.Rows)
                                {
                                    // BillData belongs to the caller and is only appended to, so
                                    // any entries it already held are kept.
                                    DispatchData dispatchData = new DispatchData();
                                    dispatchData.BillID = Convert.ToString(row[StringResources.GetString(119713)]);
                                    dispatchData.BillNO = Convert.ToString(row[StringResources.GetString(119730)]);
                                    dispatchData.EntryID = Convert.ToString(row[StringResources.GetString(119743)]);
                                    dispatchData.ItemID = Convert.ToString(row[StringResources.GetString(362761)]);
                                    dispatchData.Qty = Convert.ToString(row[StringResources.GetString(1314375)]);
                                    //添加到BillData供生成条码和记录
                                    BillData.Add(dispatchData);

                                    // Each row gets its own course object with the row's bill id,
                                    // number and entry id, plus a fixed step type, name and tag
                                    // and the request's PGID.
                                    DispatchBillPubClass.Belrator_DispatchBillCourse belrator_DispatchBillCourse = new DispatchBillPubClass.Belrator_DispatchBillCourse();

                                    belrator_DispatchBillCourse.ConfigSettings = model.ConfigSettings;
                                    belrator_DispatchBillCourse.BillID = Convert.ToString(row[StringResources.GetString(119713)]);
                                    belrator_DispatchBillCourse.BillNOData = Convert.ToString(row[StringResources.GetString(119730)]);
                                    belrator_DispatchBillCourse.FEntrySelfB0153 = Convert.ToString(row[StringResources.GetString(119743)]);
                                    belrator_DispatchBillCourse.DispatchBillMESType = DispatchBillPubClass.Steps.OtherBills;
                                    belrator_DispatchBillCourse.FEntrySelfB0153Name = StringResources.GetString(119760);
                                    belrator_DispatchBillCourse.PGID = model.PGIDBillBackspace;
                                    belrator_DispatchBillCourse.OnlyTag = "";
                                    belrator_DispatchBillCourse.FEntrySelfB0154 = StringResources.GetString(1314392);

                                    // One DispatchBillPubClass instance is shared by every row.
                                    dispatchBillPubClass.DispatchBillCourse(belrator_DispatchBillCourse);

                                    DispatchWriteGraspBillModel dispatchWriteGraspBillModel = new DispatchWriteGraspBillModel();
                                    // Every row passes the same model.Data entry; only the bill
                                    // number and bill name differ per row.
                                    dispatchWriteGraspBillModel.BackInAndOutStockEntry = model.Data;
                                    dispatchWriteGraspBillModel.ConfigSettings = model.ConfigSettings;
                                    dispatchWriteGraspBillModel.BackInAndOutStockNo = Convert.ToString(row[StringResources.GetString(119730)]);
                                    dispatchWriteGraspBillModel.BackInAndOutStockBillName = Convert.ToString(row[StringResources.GetString(119713)]);
                                    dispatchWriteGraspBillModel.OnlyTag = "";

                                    dispatchBillPubClass.WriteGraspBill(dispatchWriteGraspBillModel);
                                }
                            }
                            catch (Exception ex)
                            {
                                return ex.Message;
                            }
                        }
                    }
                    // An empty string means every row was updated and dispatched without an
                    // exception.
                    return "";
                }
            }
            else
            {
                // Reached both when the detail query returned no rows and when it never ran
                // because the settings query returned no rows.
                return StringResources.GetString(22585);
            }
        }
    }
}
