/*
 * Returns bills for a customer or a spacing code to the caller after recording who returned them.
 * A limit fragment is built from either BillBackspace or ReceNO plus Customer. A config table then
 * decides the header and field list for the main query. Depending on a numeric cell of that
 * result, the method either returns a fixed string, or it runs one batch of updates, logs a
 * dispatch course and writes a Grasp bill for each row. Rows are also appended to the caller's
 * BillData list. An empty string marks completion, and an exception message is returned if the
 * per-row work fails.
 */
using Holders;
using Model;
using Model.JsonClass;
using static Model.Web_Query;
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override string GetWltQuariMexByBillBackEntry(SubmitBSBillBackModel model, ref List<DispatchData> BillData)
        {
            DataTable dtResult = new DataTable();
            DataTable dtConfig = new DataTable();
            string strCustomerLimit = "";
            string strConfigSql = "";
            string strSql = "";
            string strFields = "";
            string strHead = "";
            // The empty-check result, as 1 or 0, is compared with a constant to choose between a
            // filter on BillBackspace and one on ReceNO and Customer. Every user value is passed
            // through EscapeSql before formatting.
            if ((string.IsNullOrEmpty(model.BillBackspace) ? 1 : 0) == IntConstants.Get(181392))
            {
                strCustomerLimit += string.Format(StringResources.GetString(1307417), EscapeSql(model.BillBackspace));
            }
            else
            {
                strCustomerLimit += string.Format(StringResources.GetString(1311744), EscapeSql(model.ReceNO), EscapeSql(model.Customer));
            }
            using (DbContext dc = DbConnectionProvider.Default.Create(model.ConfigSettings))
            {
                // new object[n] is an array of nulls, so any placeholders in the format string
                // come out as empty text.
                strConfigSql = string.Format(StringResources.GetString(1307474), new object[IntConstants.Get(181396)]);
                dtConfig = DataTableQueryRunner.Query(dc, strConfigSql, null, null, null, (CommandType)IntConstants.Get(181400));
            }
            // With no config rows, dtResult stays empty and the method falls through to the final
            // else.
            if (dtConfig.Rows.Count > IntConstants.Get(181404))
            {
                // When this combined check on the first config row's type and the row count is
                // nonzero, a fixed header and field list are used. Otherwise each config row adds
                // its own field fragment.
                if ((dtConfig.Rows[IntConstants.Get(181408)][StringResources.GetString(119713)].ToString() != StringResources.GetString(24413) ? IntConstants.Get(181416) : (dtConfig.Rows.Count == IntConstants.Get(181412) ? 1 : 0)) != 0)
                {
                    strHead = StringResources.GetString(1307636);
                    strFields = string.Format(StringResources.GetString(1307659), new object[IntConstants.Get(181420)]);
                }
                else
                {
                    strHead = StringResources.GetString(1307696);
                    // Each config row is checked against three type values, and its second column
                    // picks one of two fragments. A row matching none of the three adds nothing.
                    for (int x = IntConstants.Get(181424); x < dtConfig.Rows.Count; x += IntConstants.Get(181452))
                    {
                        if (dtConfig.Rows[x][StringResources.GetString(119713)].ToString() == StringResources.GetString(24345))
                        {
                            if (dtConfig.Rows[x][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585))
                            {
                                strFields += string.Format(StringResources.GetString(1307717), new object[IntConstants.Get(181428)]);
                            }
                            else
                            {
                                strFields += string.Format(StringResources.GetString(1307794), new object[IntConstants.Get(181432)]);
                            }
                        }
                        if (dtConfig.Rows[x][StringResources.GetString(119713)].ToString() == StringResources.GetString(24467))
                        {
                            if (dtConfig.Rows[x][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585))
                            {
                                strFields += string.Format(StringResources.GetString(1307873), new object[IntConstants.Get(181436)]);
                            }
                            else
                            {
                                strFields += string.Format(StringResources.GetString(1307950), new object[IntConstants.Get(181440)]);
                            }
                        }
                        if (dtConfig.Rows[x][StringResources.GetString(119713)].ToString() == StringResources.GetString(24655))
                        {
                            if (dtConfig.Rows[x][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585))
                            {
                                strFields += string.Format(StringResources.GetString(1308029), new object[IntConstants.Get(181444)]);
                            }
                            else
                            {
                                strFields += string.Format(StringResources.GetString(1308112), new object[IntConstants.Get(181448)]);
                            }
                        }
                    }
                    // Keeps only the text before the first marker. If the marker is absent,
                    // IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
                    strFields = strFields.Substring(0, strFields.IndexOf(StringResources.GetString(1308195)));
                }
                using (DbContext dc1 = DbConnectionProvider.Default.Create(model.ConfigSettings))
                {
                    strSql = string.Format(StringResources.GetString(1311839), strCustomerLimit, strHead, strFields);
                    dtResult = DataTableQueryRunner.Query(dc1, strSql, null, null, null, (CommandType)IntConstants.Get(181456));
                }
            }
            if (dtResult.Rows.Count > IntConstants.Get(181460))
            {
                // The same result is tested against a lower and an upper bound, each leading to
                // its own fixed return string. Only a value between them leads to the updates.
                if (Convert.ToInt32(dtResult.Rows[IntConstants.Get(181464)][IntConstants.Get(181468)]) < IntConstants.Get(181472))
                {
                    return StringResources.GetString(22588);
                }
                else if (Convert.ToInt32(dtResult.Rows[IntConstants.Get(181476)][IntConstants.Get(181480)]) > IntConstants.Get(181484))
                {
                    return StringResources.GetString(114708);
                }
                else
                {
                    string strUpdateSql = "";
                    DispatchBillPubClass billPub = new DispatchBillPubClass();
                    foreach (DataRow row in dtResult.Rows)
                    {
                        // One statement per result row is added to a single batch. It carries the
                        // escaped operator ID, the current time in the resource format and the
                        // row's ID column as text.
                        string[] parts = new string[IntConstants.Get(181488)];
                        parts[IntConstants.Get(181492)] = StringResources.GetString(1314153);
                        parts[IntConstants.Get(181496)] = EscapeSql(model.PGIDBillBackspace);
                        parts[IntConstants.Get(181500)] = StringResources.GetString(1314307);
                        parts[IntConstants.Get(181504)] = DateTime.Now.ToString(StringResources.GetString(64649));
                        parts[IntConstants.Get(181508)] = StringResources.GetString(1314344);
                        parts[IntConstants.Get(181512)] = row[StringResources.GetString(134330)].ToString();
                        parts[IntConstants.Get(181516)] = StringResources.GetString(321502);
                        strUpdateSql += string.Format(string.Concat(parts), new object[IntConstants.Get(181520)]);
                    }
                    if ((string.IsNullOrEmpty(strUpdateSql) ? 1 : 0) == IntConstants.Get(181524))
                    {
                        using (DbContext dc2 = DbConnectionProvider.Default.Create(model.ConfigSettings))
                        {
                            // The batch runs before the try, so an error here propagates to the
                            // caller instead of being returned as a message.
                            ConnectionSqlExecutor.Execute(dc2, strUpdateSql, null, null, null, null);
                            try
                            {
                                foreach (DataRow row in dtResult.Rows)
                                {
                                    // Rows are appended to the caller's list, which is not cleared
                                    // first.
                                    DispatchData data = new DispatchData();
                                    data.BillID = row[StringResources.GetString(119713)].ToString();
                                    data.BillNO = row[StringResources.GetString(119730)].ToString();
                                    data.DocuNo = row[StringResources.GetString(119743)].ToString();
                                    data.MatrixID = row[StringResources.GetString(362761)].ToString();
                                    data.Qty = row[StringResources.GetString(1314375)].ToString();
                                    BillData.Add(data);

                                    // The course log is written row by row, in the same order as
                                    // BillData.
                                    DispatchBillPubClass.Belrator_DispatchBillCourse course = new DispatchBillPubClass.Belrator_DispatchBillCourse();
                                    course.DbName = model.ConfigSettings;
                                    course.BillType = row[StringResources.GetString(119713)].ToString();
                                    course.BillID = row[StringResources.GetString(119730)].ToString();
                                    course.BillCode = row[StringResources.GetString(119743)].ToString();
                                    course.StepEnum = (DispatchBillPubClass.Steps)IntConstants.Get(181528);
                                    course.UserRole = StringResources.GetString(119760);
                                    course.UserID = model.PGIDBillBackspace;
                                    course.Content = "";
                                    course.Comment = StringResources.GetString(2298083);
                                    billPub.SaveDispatchBillCourse(course);

                                    // Every row's Grasp write shares the same model.Data payload.
                                    DispatchWriteGraspBillModel grasp = new DispatchWriteGraspBillModel();
                                    grasp.BackInAndOutStockEntry = model.Data;
                                    grasp.ConfigSettings = model.ConfigSettings;
                                    grasp.p_BillNO = row[StringResources.GetString(119730)].ToString();
                                    grasp.p_Forwarder = row[StringResources.GetString(119713)].ToString();
                                    grasp.p_Operationtype = "";
                                    billPub.DispatchWriteGraspBill(grasp);
                                }
                            }
                            catch (Exception ex)
                            {
                                // By now the updates have run, and earlier rows already have their
                                // course, Grasp write and BillData entry. None of these are
                                // undone.
                                return ex.Message;
                            }
                        }
                    }
                    return "";
                }
            }
            else
            {
                // Reached when the config or main query returned no rows.
                return StringResources.GetString(22585);
            }
        }
    }
}
