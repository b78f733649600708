/*
 * Checks a bill, or a receipt number and customer, against the company's configured settings and
 * records the dispatch handover when the bills qualify. The query texts come from StringResources
 * and are filled in with string.Format. A settings query chooses a type and a condition fragment,
 * and these together with the bill filter form the bill query. The first row of the bill query
 * decides the outcome: a message string is returned for a rejected case. Otherwise each row is
 * written back with the user and time, added to BillData and logged through DispatchBillPubClass.
 * An empty return means success.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Model;
using static Model.Web_Query;
using Model.JsonClass;

using Holders;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 整箱或拼箱---定制版
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取理理单
        /// </summary>
        /// <param name="model"></param>
        /// <param name="BillData"></param>
        /// <returns></returns>
        public override string GetWltQuariMexByBillBackEntry(SubmitBSBillBackModel model, 
            ref List<DispatchData> BillData)
        {
            // dtBill stays empty when the settings query returns no rows, which leads to the final
            // else branch.
            DataTable dtBill = new DataTable();

            DataTable dt = new DataTable();
            string sql = "";

            string sqlQuery = "";

            string sqlBill = "";
            string strCondition = "";
            string strType = "";

            // BillNo takes precedence; ReceNO and Customer are used only when it is empty, each
            // with its quotes doubled by EscapeSql.
            if (!string.IsNullOrEmpty(model.BillNo))
            {
                sql = sql + string.Format(StringResources.GetString(2291660), EscapeSql(model.BillNo));
            }
            else
            {
                sql = sql + string.Format(StringResources.GetString(1311744), 
                    EscapeSql(model.ReceNO), EscapeSql(model.Customer));
            }

            // Each database step opens its own context for model.Company and disposes it at the
            // end of its using block.
            using (DbContext dbCq = CommParams.GetCommParams().commContext(model.Company))
            {
                sqlQuery = string.Format(StringResources.GetString(1307474));

                dt = SqlHelper.GetDataSetFromParamDb(dbCq, sqlQuery);
            }

            if (dt.Rows.Count > 0)
            {
                // This case holds only when there is exactly one settings row and its 119713
                // column equals resource 24413. Any other set of rows takes the loop below.
                if ((dt.Rows[0][StringResources.GetString(119713)].ToString() == StringResources.GetString(24413)) &&
                    (dt.Rows.Count == 1))
                {
                    strType = StringResources.GetString(2291713);
                    strCondition = strCondition + string.Format(StringResources.GetString(3802364));
                }
                else
                {
                    strType = StringResources.GetString(2291803);

                    // Each settings row may add one fragment: its 119713 value picks one of three
                    // pairs of fragments, and its 64526 value picks the member of the pair. Rows
                    // that match none add nothing, so strCondition can stay empty.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i][StringResources.GetString(119713)].ToString() == StringResources.GetString(24345))
                        {
                            if (dt.Rows[i][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585))
                            {
                                strCondition = strCondition + string.Format(StringResources.GetString(2291818));
                            }
                            else
                            {
                                strCondition = strCondition + string.Format(StringResources.GetString(2291895));
                            }
                        }

                        if (dt.Rows[i][StringResources.GetString(119713)].ToString() == StringResources.GetString(24467))
                        {
                            if (dt.Rows[i][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585))
                            {
                                strCondition = strCondition + string.Format(StringResources.GetString(2291972));
                            }
                            else
                            {
                                strCondition = strCondition + string.Format(StringResources.GetString(2292047));
                            }
                        }

                        if (dt.Rows[i][StringResources.GetString(119713)].ToString() == StringResources.GetString(24655))
                        {
                            if (dt.Rows[i][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585))
                            {
                                strCondition = strCondition + string.Format(StringResources.GetString(3802397));
                            }
                            else
                            {
                                strCondition = strCondition + string.Format(StringResources.GetString(3802478));
                            }
                        }
                    }

                    // Everything from the last occurrence of separator resource 1308195 onward is
                    // cut off, dropping the trailing joiner left by the loop. When the separator
                    // is not found, the text is unchanged.
                    int idxLast = strCondition.LastIndexOf(StringResources.GetString(1308195));
                    if (idxLast >= 0)
                    {
                        strCondition = strCondition.Remove(idxLast);
                    }
                }

                using (DbContext dbCq = CommParams.GetCommParams().commContext(model.Company))
                {
                    // The bill filter, the type and the condition are passed to bill query
                    // resource 3806019 as format arguments 0, 1 and 2.
                    sqlBill = string.Format(StringResources.GetString(3806019), sql, strType, strCondition);

                    dtBill = SqlHelper.GetDataSetFromParamDb(dbCq, sqlBill);
                }
            }

            // Only the first row's first two columns decide the outcome, checked in this order: a
            // first column below 1 returns one message, and a second column above 0 returns
            // another.
            if (dtBill.Rows.Count > 0)
            {
                if (Convert.ToInt32(dtBill.Rows[0][0]) < 1)
                {
                    return StringResources.GetString(22588);
                }
                else if (Convert.ToInt32(dtBill.Rows[0][1]) > 0)
                {
                    return StringResources.GetString(114708);
                }
                else
                {
                    string strInsert = "";
                    DispatchBillPubClass dispatchBill = new DispatchBillPubClass();

                    // One statement per bill row is appended to a single batch. Each carries the
                    // escaped user code, the current time in resource format 64649 and that row's
                    // 134330 value.
                    foreach (DataRow dr in dtBill.Rows)
                    {
                        strInsert = strInsert + string.Format(StringResources.GetString(1314153) + EscapeSql(model.UserCode) +
                            StringResources.GetString(1314307) + DateTime.Now.ToString(StringResources.GetString(64649)) +
                            StringResources.GetString(1314344) + dr[StringResources.GetString(134330)].ToString() +
                            StringResources.GetString(321502));
                    }

                    if (!string.IsNullOrEmpty(strInsert))
                    {
                        using (DbContext dbCq = CommParams.GetCommParams().commContext(model.Company))
                        {
                            // The batch runs outside the try, so a failure here propagates to the
                            // caller instead of being returned as a message.
                            SqlHelper.ExecuteNonQueryParamDb(dbCq, strInsert);

                            // An exception in this loop returns its message. Rows handled before
                            // it stay in BillData, and this method does not undo their writes.
                            try
                            {
                                foreach (DataRow dr in dtBill.Rows)
                                {
                                    DispatchData Data = new DispatchData();

                                    Data.ForwarderID = dr[StringResources.GetString(119713)].ToString();
                                    Data.BillNo = dr[StringResources.GetString(119730)].ToString();
                                    Data.DocuNo = dr[StringResources.GetString(119743)].ToString();
                                    Data.MatrixID = dr[StringResources.GetString(362761)].ToString();
                                    Data.XMatrixID = dr[StringResources.GetString(1314375)].ToString();

                                    // BillData is only appended to here, so a caller that reuses
                                    // the list keeps its earlier entries.
                                    BillData.Add(Data);

                                    //写订单交接历史记录
                                    DispatchBillPubClass.Belrator_DispatchBillCourse model_Course = new DispatchBillPubClass.Belrator_DispatchBillCourse();

                                    model_Course.p_company = model.Company;
                                    model_Course.p_Forwarder = dr[StringResources.GetString(119713)].ToString();
                                    model_Course.p_BillNO = dr[StringResources.GetString(119730)].ToString();
                                    model_Course.p_DocuNo = dr[StringResources.GetString(119743)].ToString();
                                    // Each row is logged with the under_wait step, the submitting
                                    // user and an empty memo.
                                    model_Course.dicDispatchStep = DispatchBillPubClass.Steps.under_wait;
                                    model_Course.p_Source = StringResources.GetString(119760);
                                    model_Course.p_SendUsercode = model.UserCode;
                                    model_Course.p_Memo = "";
                                    model_Course.p_OperationType = StringResources.GetString(2298083);

                                    dispatchBill.InsertOperate_DispatchBillCourse(model_Course);


                                    DispatchWriteGraspBillModel model_WriteBill = new DispatchWriteGraspBillModel();

                                    // p_ForwarderID comes from the model, while p_Forwarder comes
                                    // from the bill row.
                                    model_WriteBill.p_ForwarderID = model.ForwarderID;
                                    model_WriteBill.p_company = model.Company;
                                    model_WriteBill.p_BillNO = dr[StringResources.GetString(119730)].ToString();
                                    model_WriteBill.p_Forwarder = dr[StringResources.GetString(119713)].ToString();
                                    model_WriteBill.p_Operationtype = "";

                                    dispatchBill.Service_DispatchWriteGraspBill(model_WriteBill);
                                }
                            }
                            catch (System.Exception ex)
                            {
                                return ex.Message;
                            }
                        }
                    }

                    // An empty string tells the caller that every row was processed.
                    return "";
                }
            }
            else
            {
                // Reached when either the settings query or the bill query returned no rows.
                return StringResources.GetString(22585);
            }
        }

    }
}
