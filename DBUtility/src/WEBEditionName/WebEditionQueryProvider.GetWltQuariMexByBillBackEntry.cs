/*
 * Confirms a bill-back entry against the RENMEVEL database in three stages. A status query decides
 * which filter fragments to build. A second query, formatted with those fragments, returns seal
 * rows, and when its first cell is zero those rows are written back with the bill code and the
 * current time. Each written row then becomes a DispatchData appended to the caller's list and is
 * passed to DispatchBillPubClass to record a course step and write a grasp bill. An empty return
 * string means the rows were written; otherwise a resource message is returned.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Model;
using static Model.Web_Query;
using DBUtility;
using Model.JsonClass;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 开单 确认 
        /// </summary>
        public override string GetWltQuariMexByBillBackEntry(SubmitBSBillBackModel model, ref List<DispatchData> BillData)
        {

            DataTable dt_Seal = new DataTable();
            DataTable dt_Bill = new DataTable();
            string where_BillCodes = "";
            string str_sql = "";
            string str_sql3 = "";
            string cLiBangStateValue = "";
            string str_InitOrAdd = "";

            // strSealOld starts as the resource text and becomes the fourth argument of the seal
            // query; only the single-status branch clears it.
            string strSealOld = StringResources.GetString(2295794);
            // The place-of-issue value picks the bill filter. When it is present, a fixed prefix
            // of Bill_BankName must equal it. When it is empty, a row matches if the
            // place-of-issue text occurs after the first '|' in Bill_BankName or if the four
            // characters from position 8 equal BillLoadPlace. Single quotes are doubled before the
            // values are inserted.
            if (!string.IsNullOrEmpty(model.CollectValue["BillPlaceOfIssue"].ToString()))
            {
                where_BillCodes = string.Concat(where_BillCodes, string.Format(" and substring(Bill_BankName,0,8) ='{0}'",
                    model.CollectValue["BillPlaceOfIssue"].ToString().Replace("'", "''")));
            }
            else
            {
                where_BillCodes = string.Concat(where_BillCodes, string.Format(
                    " and (CHARINDEX('{0}',Bill_BankName,charindex('|',Bill_BankName)+1)>0  " +
                    " or substring(Bill_BankName,8,4)='{1}') ",
                    model.CollectValue["BillPlaceOfIssue"].ToString().Replace("'", "''"),
                    model.CollectValue["BillLoadPlace"].ToString().Replace("'", "''")));
            }


            // The status query takes no arguments. Each database step opens and disposes its own
            // RENMEVEL context.
            using (DbContext _RENMEVELContext = new DbContext(ConfigurationSet.GetInstance().DBIndex("RENMEVEL"), LoggingSessionInfo.CurrentUser))
            {
                str_sql = string.Format(StringResources.GetString(1307474));
                dt_Bill = _RENMEVELContext.GetDataSet(str_sql).Tables[0];
            }

            // With no status rows dt_Seal stays an empty table, so the method falls through to the
            // final else and returns that resource message.
            if (dt_Bill.Rows.Count > 0)
            {
                // The simple path is taken when the first row's MemberID differs from the resource
                // value or when there is exactly one row; otherwise every row may contribute
                // fragments.
                if (dt_Bill.Rows[0]["MemberID"].ToString() != StringResources.GetString(24413) || dt_Bill.Rows.Count == 1)
                {
                    str_InitOrAdd = StringResources.GetString(2291713);
                    strSealOld = "";
                    cLiBangStateValue = string.Concat(cLiBangStateValue, string.Format(StringResources.GetString(2291738)));
                }
                else
                {
                    str_InitOrAdd = StringResources.GetString(2291803);
                    // Each row adds one fragment, chosen by its MemberID among three resource
                    // values and by whether its signed column equals the resource flag. Rows of
                    // any other type add nothing, and repeated types add their fragment again.
                    for (int i = 0; i < dt_Bill.Rows.Count; i++)
                    {
                        string str_Type = dt_Bill.Rows[i]["MemberID"].ToString();
                        bool isSigned = dt_Bill.Rows[i][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585);
                        if (str_Type == StringResources.GetString(24345))
                        {
                            cLiBangStateValue = string.Concat(cLiBangStateValue, string.Format(StringResources.GetString(isSigned ? 2291818 : 2291895)));
                        }
                        if (str_Type == StringResources.GetString(24467))
                        {
                            cLiBangStateValue = string.Concat(cLiBangStateValue, string.Format(StringResources.GetString(isSigned ? 2291972 : 2292047)));
                        }
                        if (str_Type == StringResources.GetString(24655))
                        {
                            cLiBangStateValue = string.Concat(cLiBangStateValue, string.Format(StringResources.GetString(isSigned ? 2292124 : 2292205)));
                        }
                    }
                    // Cuts the combined text at the last separator occurrence, dropping that
                    // separator and anything after it; with no separator the text is kept whole.
                    int idxLast = cLiBangStateValue.LastIndexOf(StringResources.GetString(1308195));
                    if (idxLast >= 0)
                    {
                        cLiBangStateValue = cLiBangStateValue.Remove(idxLast);
                    }
                }
                using (DbContext _RENMEVELContext = new DbContext(ConfigurationSet.GetInstance().DBIndex("RENMEVEL"), LoggingSessionInfo.CurrentUser))
                {
                    // The four positional arguments are the bill filter, the init-or-add text, the
                    // combined state fragments and the old-seal text.
                    str_sql3 = string.Format(StringResources.GetString(2295835), where_BillCodes, str_InitOrAdd, cLiBangStateValue, strSealOld);
                    dt_Seal = _RENMEVELContext.GetDataSet(str_sql3).Tables[0];
                }
            }

            if (dt_Seal.Rows.Count > 0)
            {
                // Only the first cell of the first row is checked. A negative value and a positive
                // value each return their own message before anything is written, so the update
                // runs only when the value is zero.
                if (System.Convert.ToInt32(dt_Seal.Rows[0][0]) < 0)
                {
                    return StringResources.GetString(22588);
                }
                else if (System.Convert.ToInt32(dt_Seal.Rows[0][0]) > 0)
                {
                    return StringResources.GetString(114708);
                }

                string str_sql2 = "";
                DispatchBillPubClass DispatchBill = new DispatchBillPubClass();
                // Builds one statement per seal row, embedding the bill code, the current time in
                // the resource format and the row's key column, each with quotes doubled; all
                // statements then run together in a single ExecuteNonQuery.
                foreach (DataRow dr in dt_Seal.Rows)
                {
                    str_sql2 = string.Concat(str_sql2, string.Format(string.Concat(new string[]
                    {
                        StringResources.GetString(1314153),
                        model.CollectValue["BillCode"].ToString().Replace("'", "''"),
                        StringResources.GetString(1314307),
                        DateTime.Now.ToString(StringResources.GetString(64649)),
                        StringResources.GetString(1314344),
                        dr[StringResources.GetString(134330)].ToString().Replace("'", "''"),
                        StringResources.GetString(321502)
                    })));
                }

                if (!string.IsNullOrEmpty(str_sql2))
                {
                    using (DbContext _RENMEVELContext = new DbContext(ConfigurationSet.GetInstance().DBIndex("RENMEVEL"), LoggingSessionInfo.CurrentUser))
                    {
                        // The write runs before the dispatch loop, so a failure inside the loop
                        // does not undo it.
                        _RENMEVELContext.ExecuteNonQuery(str_sql2, null, null, null, null);
                        // Any exception in the loop is caught and discarded. Rows already appended
                        // to BillData stay there, later rows are skipped, and the method still
                        // returns an empty string.
                        try
                        {
                            foreach (DataRow dr in dt_Seal.Rows)
                            {
                                //车主
                                Model.JsonClass.DispatchData temp = new Model.JsonClass.DispatchData();
                                // Only these five columns are copied. BillData is appended to and
                                // never cleared here, so entries the caller already had remain.
                                temp.MemberID = dr["MemberID"].ToString();
                                temp.MemberName = dr["MemberName"].ToString();
                                temp.MemberCode = dr["MemberCode"].ToString();
                                temp.MemberPhone = dr["MemberPhone"].ToString();
                                temp.DispatchiBllNo = dr["DispatchiBllNo"].ToString();
                                BillData.Add(temp);

                                // The course record maps the row's member columns and the model's
                                // BillSellCompID and BillCode into the course fields, tagged with
                                // the BillBackEntry step.
                                DispatchBill.AddDispatchBillCourse(new DispatchBillPubClass.Belrator_DispatchBillCourse()
                                {
                                    LeaseeCode = model.CollectValue["BillSellCompID"].ToString(),
                                    ClientOrgCode = dr["MemberID"].ToString(),
                                    initiatedOrgCode = dr["MemberName"].ToString(),
                                    BillOrDispatchBill = dr["MemberCode"].ToString(),
                                    DispatchStep = DispatchBillPubClass.Steps.BillBackEntry,
                                    DispatchiBllSource = StringResources.GetString(119760),
                                    ReceivingMemberCode = model.CollectValue["BillCode"].ToString(),
                                    DeliverydocumentsRefLink = "",
                                    ClientOrgName = StringResources.GetString(2298083),
                                });

                                // The grasp bill takes the model's CLBillNo, while the course
                                // record above uses BillCode.
                                DispatchBill.WriteGraspBill(new Model.JsonClass.DispatchWriteGraspBillModel()
                                {
                                    DisBillNo = model.CollectValue["CLBillNo"].ToString(),
                                    UserRole = model.CollectValue["BillSellCompID"].ToString(),
                                    StationCode = dr["MemberName"].ToString(),
                                    RequiredNumber = dr["MemberID"].ToString(),
                                    ParameValOne = "",
                                });
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                // An empty string tells the caller the seal rows were written.
                return "";
            }
            else
            {
                return StringResources.GetString(22585);
            }
        }
    }
}
