/*
 * Writes values tied to a bill or a car-load bill into the database that SQLHelper.ConnOfDisSrv
 * returns for DBName, using SQL text built from StringResources entries joined with escaped
 * arguments and queried column values. When carLoadBillID is given, it reads a set of rows plus
 * one relation row. Each row with both its key and kind columns filled adds an update, a
 * kind-dependent field statement and a log statement. Otherwise it finds the bill by billID and
 * billType, reads one settings row, and runs five probe queries keyed by billType, each adding at
 * most one statement of each kind. The collected statements run as separate batches: updates, then
 * field statements, then logs.
 */
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Only the null-or-empty test on carLoadBillID picks the path. The first path uses only
        /// carLoadBillID, and the second uses only billID and billType, so the other arguments are
        /// ignored.
        /// </summary>
        public override void SetDispatchField(string billID, string billType, string carLoadBillID, string DBName)
        {
            if (!string.IsNullOrEmpty(carLoadBillID))
            {
                // Reassigning the parameter means both queries below get the escaped form.
                carLoadBillID = EscapeSqlLiteral(carLoadBillID);
                string sql = StringResources.GetString(1019306) + carLoadBillID + StringResources.GetString(1020480);
                DataTable carTable = SQLHelper.Query(SQLHelper.ConnOfDisSrv(DBName), sql).Tables[0];

                string relationSql = string.Format(StringResources.GetString(1020555), carLoadBillID);
                DataTable relationTable = SQLHelper.Query(SQLHelper.ConnOfDisSrv(DBName), relationSql).Tables[0];

                // The relation query must return at least one row, or Rows[0] throws. Each of
                // field1, field2, field3 and field5 is empty when its column is empty, and
                // otherwise is the column text plus the same resource suffix. For example, a
                // column holding X gives X plus the suffix. field4 gets no suffix here because the
                // kind branch below adds its own text around it.
                string field1 = string.IsNullOrEmpty(relationTable.Rows[0][StringResources.GetString(1021591)].ToString()) ? "" : relationTable.Rows[0][StringResources.GetString(1021591)].ToString() + StringResources.GetString(32609);
                string field2 = string.IsNullOrEmpty(relationTable.Rows[0][StringResources.GetString(1021630)].ToString()) ? "" : relationTable.Rows[0][StringResources.GetString(1021630)].ToString() + StringResources.GetString(32609);
                string field3 = string.IsNullOrEmpty(relationTable.Rows[0][StringResources.GetString(1021645)].ToString()) ? "" : relationTable.Rows[0][StringResources.GetString(1021645)].ToString() + StringResources.GetString(32609);
                string field4 = string.IsNullOrEmpty(relationTable.Rows[0][StringResources.GetString(119743)].ToString()) ? "" : relationTable.Rows[0][StringResources.GetString(119743)].ToString();
                string field5 = string.IsNullOrEmpty(relationTable.Rows[0][StringResources.GetString(358857)].ToString()) ? "" : relationTable.Rows[0][StringResources.GetString(358857)].ToString() + StringResources.GetString(32609);

                // The three accumulators gather statements across all rows. Nothing runs until the
                // loop ends.
                string updateSql = "";
                string fieldSql = "";
                string logSql = "";

                foreach (DataRow row in carTable.Rows)
                {
                    // A row whose key column or kind column is empty adds nothing to any of the
                    // three batches.
                    if (!string.IsNullOrEmpty(row[StringResources.GetString(1021670)].ToString()))
                    {
                        if (!string.IsNullOrEmpty(row[StringResources.GetString(1021691)].ToString()))
                        {
                            string id = row[StringResources.GetString(1021670)].ToString();
                            string value1 = row[StringResources.GetString(119730)].ToString();
                            string value2 = row[StringResources.GetString(419024)].ToString();
                            string kind = row[StringResources.GetString(1021691)].ToString();

                            // Every qualifying row adds one update, whatever its kind.
                            updateSql = updateSql + StringResources.GetString(1021710) + id + StringResources.GetString(1021769) + value1 + StringResources.GetString(1021806) + value2 + StringResources.GetString(321502);

                            // The kind is tested with separate ifs against five resource strings.
                            // A kind that matches none adds no field statement, but the row's
                            // update and log are still added. All five branches use the same
                            // template and differ only in the third format argument.
                            if (kind == StringResources.GetString(1021839))
                            {
                                // The id is joined into the format string itself, while value1,
                                // value2 and the field text fill placeholders {0}, {1} and {2}. A
                                // brace inside id would therefore make string.Format throw
                                // FormatException, but braces in the values are harmless.
                                fieldSql = fieldSql + string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1022999), value1, value2, field1);
                            }
                            if (kind == StringResources.GetString(1023273))
                            {
                                fieldSql = fieldSql + string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1022999), value1, value2, field2);
                            }
                            // This kind is compared with the same resource entry that names
                            // field3's column in the relation row.
                            if (kind == StringResources.GetString(1021645))
                            {
                                fieldSql = fieldSql + string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1022999), value1, value2, field3);
                            }
                            if (kind == StringResources.GetString(1023296))
                            {
                                // If field4 is empty, the argument is empty whatever the row
                                // holds. Otherwise the row's column is wrapped between two
                                // resource pieces after field4.
                                fieldSql = fieldSql + string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1022999), value1, value2,
                                    string.IsNullOrEmpty(field4) ? "" : field4 + StringResources.GetString(1023329) + row[StringResources.GetString(1023334)].ToString() + StringResources.GetString(1023347));
                            }
                            if (kind == StringResources.GetString(1023352))
                            {
                                fieldSql = fieldSql + string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1022999), value1, value2, field5);
                            }

                            // Each qualifying row adds one log statement, with id repeated six
                            // times and then value1 and value2.
                            logSql = logSql + StringResources.GetString(2623417) + id + StringResources.GetString(2623482) + id + StringResources.GetString(2623519) + id + StringResources.GetString(2623556) + id + StringResources.GetString(2623708) + id + StringResources.GetString(2623769) + id + StringResources.GetString(2623802) + value1 + StringResources.GetString(1021806) + value2 + StringResources.GetString(346083);
                        }
                    }
                }

                // Each batch runs only when it has text. The three calls are separate, so if one
                // throws, the calls after it do not run.
                if (!string.IsNullOrEmpty(updateSql))
                {
                    SQLHelper.ExecuteSql(SQLHelper.ConnOfDisSrv(DBName), updateSql);
                }
                if (!string.IsNullOrEmpty(fieldSql))
                {
                    SQLHelper.ExecuteSql(SQLHelper.ConnOfDisSrv(DBName), fieldSql);
                }
                if (!string.IsNullOrEmpty(logSql))
                {
                    SQLHelper.ExecuteSql(SQLHelper.ConnOfDisSrv(DBName), logSql);
                }
            }
            else
            {
                // Both values are escaped once here. They then reach the bill lookup, the probe
                // queries, GetBillTableName and the update and log text.
                billID = EscapeSqlLiteral(billID);
                billType = EscapeSqlLiteral(billType);
                string sql = string.Format(StringResources.GetString(1023373), billID, billType);
                DataTable table = SQLHelper.Query(SQLHelper.ConnOfDisSrv(DBName), sql).Tables[0];
                // carIds is used only by the fourth probe below.
                string carIds = "";
                if (table.Rows.Count > 0)
                {
                    object firstValue = table.Rows[0][StringResources.GetString(119743)];
                    string firstText;
                    if (firstValue == null)
                        firstText = null;
                    else
                        firstText = firstValue.ToString();
                    // A database NULL comes back as DBNull.Value, whose ToString is empty, so
                    // carIds then starts directly with the resource separator.
                    carIds = firstText + StringResources.GetString(1023329) + table.Rows[0][StringResources.GetString(1023334)].ToString() + StringResources.GetString(1024113);
                }

                // With no bill row, the method returns before any write, and the carIds check
                // above has no effect.
                if (table.Rows.Count == 0) return;
                // The second lookup is keyed by a column of the bill row, which is formatted in
                // unescaped. This lookup must return a row, or Rows[0] throws.
                sql = string.Format(StringResources.GetString(2623853), table.Rows[0][StringResources.GetString(1025018)].ToString());
                table = SQLHelper.Query(SQLHelper.ConnOfDisSrv(DBName), sql).Tables[0];
                // These are raw column texts without the suffix used in the other path, and there
                // is no fourth field. The fourth probe uses carIds in its place.
                string field1 = table.Rows[0][StringResources.GetString(1021591)].ToString();
                string field2 = table.Rows[0][StringResources.GetString(1021630)].ToString();
                string field3 = table.Rows[0][StringResources.GetString(1021645)].ToString();
                string field5 = table.Rows[0][StringResources.GetString(358857)].ToString();
                // tableName goes into every update, field statement and log built below.
                string tableName = GetBillTableName(billType, DBName);

                string updateSql = "";
                string logSql = "";
                string querySql = "";

                // The five probes share the same prefix and billType and differ only in their
                // suffix resource. Each probe looks at its first row alone, and adds one update,
                // one field statement and one log only when that row's key column is filled.
                querySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1025201);
                table = SQLHelper.Query(SQLHelper.ConnOfDisSrv(DBName), querySql).Tables[0];
                if (table.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(table.Rows[0][StringResources.GetString(1021670)].ToString()))
                    {
                        string id = table.Rows[0][StringResources.GetString(1021670)].ToString();
                        updateSql = updateSql + StringResources.GetString(1021710) + id + StringResources.GetString(1021769) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(346083);
                        // This assigns sql rather than appending to it, which replaces the lookup
                        // query text sql held until now. The later probes append to whatever sql
                        // holds at that point.
                        sql = string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1025268), billID, tableName, field1);
                        logSql = logSql + StringResources.GetString(2623417) + id + StringResources.GetString(2623482) + id + StringResources.GetString(2623519) + id + StringResources.GetString(2623556) + id + StringResources.GetString(2623708) + id + StringResources.GetString(2623769) + id + StringResources.GetString(2623802) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(346083);
                    }
                }

                querySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1025544);
                table = SQLHelper.Query(SQLHelper.ConnOfDisSrv(DBName), querySql).Tables[0];
                if (table.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(table.Rows[0][StringResources.GetString(1021670)].ToString()))
                    {
                        string id = table.Rows[0][StringResources.GetString(1021670)].ToString();
                        // This probe closes its update with a different resource suffix from the
                        // other four probes.
                        updateSql = updateSql + StringResources.GetString(1021710) + id + StringResources.GetString(1021769) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(518541);
                        sql = sql + string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1025268), billID, tableName, field2);
                        logSql = logSql + StringResources.GetString(2623417) + id + StringResources.GetString(2623482) + id + StringResources.GetString(2623519) + id + StringResources.GetString(2623556) + id + StringResources.GetString(2623708) + id + StringResources.GetString(2623769) + id + StringResources.GetString(2623802) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(346083);
                    }
                }

                querySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1025605);
                table = SQLHelper.Query(SQLHelper.ConnOfDisSrv(DBName), querySql).Tables[0];
                if (table.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(table.Rows[0][StringResources.GetString(1021670)].ToString()))
                    {
                        string id = table.Rows[0][StringResources.GetString(1021670)].ToString();
                        updateSql = updateSql + StringResources.GetString(1021710) + id + StringResources.GetString(1021769) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(346083);
                        sql = sql + string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1025268), billID, tableName, field3);
                        logSql = logSql + StringResources.GetString(2623417) + id + StringResources.GetString(2623482) + id + StringResources.GetString(2623519) + id + StringResources.GetString(2623556) + id + StringResources.GetString(2623708) + id + StringResources.GetString(2623769) + id + StringResources.GetString(2623802) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(346083);
                    }
                }

                querySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1025668);
                table = SQLHelper.Query(SQLHelper.ConnOfDisSrv(DBName), querySql).Tables[0];
                if (table.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(table.Rows[0][StringResources.GetString(1021670)].ToString()))
                    {
                        string id = table.Rows[0][StringResources.GetString(1021670)].ToString();
                        updateSql = updateSql + StringResources.GetString(1021710) + id + StringResources.GetString(1021769) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(346083);
                        // The fourth probe fills the third placeholder with carIds through its own
                        // closing template, instead of a settings field.
                        sql = sql + string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1025739), billID, tableName, carIds);
                        logSql = logSql + StringResources.GetString(2623417) + id + StringResources.GetString(2623482) + id + StringResources.GetString(2623519) + id + StringResources.GetString(2623556) + id + StringResources.GetString(2623708) + id + StringResources.GetString(2623769) + id + StringResources.GetString(2623802) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(346083);
                    }
                }

                querySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1026025);
                table = SQLHelper.Query(SQLHelper.ConnOfDisSrv(DBName), querySql).Tables[0];
                if (table.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(table.Rows[0][StringResources.GetString(1021670)].ToString()))
                    {
                        string id = table.Rows[0][StringResources.GetString(1021670)].ToString();
                        updateSql = updateSql + StringResources.GetString(1021710) + id + StringResources.GetString(1021769) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(346083);
                        sql = sql + string.Format(StringResources.GetString(1021868) + id + StringResources.GetString(1022404) + id + StringResources.GetString(1022982) + id + StringResources.GetString(1025268), billID, tableName, field5);
                        logSql = logSql + StringResources.GetString(2623417) + id + StringResources.GetString(2623482) + id + StringResources.GetString(2623519) + id + StringResources.GetString(2623556) + id + StringResources.GetString(2623708) + id + StringResources.GetString(2623769) + id + StringResources.GetString(2623802) + billID + StringResources.GetString(1021806) + tableName + StringResources.GetString(346083);
                    }
                }

                // The order is kept as in the other path: updates, then field statements, then
                // logs.
                if (!string.IsNullOrEmpty(updateSql))
                {
                    SQLHelper.ExecuteSql(SQLHelper.ConnOfDisSrv(DBName), updateSql);
                }
                // This call has no emptiness check. sql always holds at least the lookup query
                // text assigned above, so it is never empty here.
                SQLHelper.ExecuteSql(SQLHelper.ConnOfDisSrv(DBName), sql);
                if (!string.IsNullOrEmpty(logSql))
                {
                    SQLHelper.ExecuteSql(SQLHelper.ConnOfDisSrv(DBName), logSql);
                }
            }
        }
    }
}
