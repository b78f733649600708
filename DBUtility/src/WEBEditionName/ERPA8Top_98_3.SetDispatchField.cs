/*
 * Builds SQL batches from resource templates that write values onto entry rows, for either a
 * car-load bill or a single bill. With a car-load ID, it reads the car-load's entry rows and
 * header row. For each entry it adds a fragment to batch s and an update to batch t, formatted
 * with the entry's two fields and the header value matching the entry's type. Without a car-load
 * ID, it finds the bill's link row and reads a header through it. It then looks up to five
 * configured entry fields for the bill type and builds the same pair of batches using the
 * transfer-in bill type. In both paths the fragment batch runs before the update batch.
 */
using System.Linq;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override void SetDispatchField(string billID, string billType, string carLoadBillID, string DBName)
        {
            if (!string.IsNullOrEmpty(carLoadBillID))
            {
                // The car-load ID is escaped before it is spliced into both queries below.
                carLoadBillID = EscapeSqlLiteral(carLoadBillID);
                string strSQL = string.Concat(StringResources.GetString(1019306), carLoadBillID, StringResources.GetString(1020480));
                DataTable dtCarLoadEntry = SQLHelper.ExecuteDataset(SQLHelper.GetConnection(DBName), CommandType.Text, strSQL).Tables[0];

                string strCarLoadSQL = string.Format(StringResources.GetString(1020555), carLoadBillID);
                DataTable dtCarLoad = SQLHelper.ExecuteDataset(SQLHelper.GetConnection(DBName), CommandType.Text, strCarLoadSQL).Tables[0];

                // The header query must return a row, because Rows[0] is read directly. Each
                // non-empty header value gets a resource suffix appended, and an empty one stays
                // empty. strRawValue gets no suffix, because it is combined per entry further
                // down.
                string strValue1 = string.IsNullOrEmpty(dtCarLoad.Rows[0][StringResources.GetString(1021591)].ToString()) ? "" : dtCarLoad.Rows[0][StringResources.GetString(1021591)].ToString() + StringResources.GetString(32609);
                string strValue2 = string.IsNullOrEmpty(dtCarLoad.Rows[0][StringResources.GetString(1021630)].ToString()) ? "" : dtCarLoad.Rows[0][StringResources.GetString(1021630)].ToString() + StringResources.GetString(32609);
                string strValue3 = string.IsNullOrEmpty(dtCarLoad.Rows[0][StringResources.GetString(1021645)].ToString()) ? "" : dtCarLoad.Rows[0][StringResources.GetString(1021645)].ToString() + StringResources.GetString(32609);
                string strRawValue = string.IsNullOrEmpty(dtCarLoad.Rows[0][StringResources.GetString(119743)].ToString()) ? "" : dtCarLoad.Rows[0][StringResources.GetString(119743)].ToString();
                string strValue4 = string.IsNullOrEmpty(dtCarLoad.Rows[0][StringResources.GetString(358857)].ToString()) ? "" : dtCarLoad.Rows[0][StringResources.GetString(358857)].ToString() + StringResources.GetString(32609);

                string s = "";
                string t = "";
                // Rows with an empty entry field or an empty type are skipped entirely.
                foreach (DataRow dr in dtCarLoadEntry.Rows)
                {
                    string strEntryField = dr[StringResources.GetString(1021670)].ToString();
                    if (!string.IsNullOrEmpty(strEntryField))
                    {
                        string strType = dr[StringResources.GetString(1021691)].ToString();
                        if (!string.IsNullOrEmpty(strType))
                        {
                            string strField1 = dr[StringResources.GetString(119730)].ToString();
                            string strField2 = dr[StringResources.GetString(419024)].ToString();

                            // s gains one fragment for every kept row, whatever its type. A row
                            // whose type matches none of the tests below still adds to s but not
                            // to t.
                            s = s + StringResources.GetString(1021710) + strEntryField + StringResources.GetString(1021769) + strField1
                                + StringResources.GetString(1021806) + strField2 + StringResources.GetString(321502);

                            // The template embeds the entry field three times and is then
                            // formatted with the row's two fields and one value.
                            string strUpdateSQL = StringResources.GetString(1021868) + strEntryField + StringResources.GetString(1022404) + strEntryField
                                + StringResources.GetString(1022982) + strEntryField + StringResources.GetString(1022999);

                            // The types are tested with separate ifs, so a type equal to several
                            // resource strings would add several updates.
                            if (strType == StringResources.GetString(1021839))
                            {
                                t = t + string.Format(strUpdateSQL, strField1, strField2, strValue1);
                            }
                            if (strType == StringResources.GetString(1023273))
                            {
                                t = t + string.Format(strUpdateSQL, strField1, strField2, strValue2);
                            }
                            if (strType == StringResources.GetString(1021645))
                            {
                                t = t + string.Format(strUpdateSQL, strField1, strField2, strValue3);
                            }
                            if (strType == StringResources.GetString(1023296))
                            {
                                // This type's value combines the raw header value, a resource
                                // piece and the row's own column, so it differs from row to row.
                                // An empty raw value yields an empty value.
                                string strLinkedValue = string.IsNullOrEmpty(strRawValue) ? "" : string.Concat(strRawValue, StringResources.GetString(1023329), dr[StringResources.GetString(1023334)].ToString(), StringResources.GetString(1023347));
                                t = t + string.Format(strUpdateSQL, strField1, strField2, strLinkedValue);
                            }
                            if (strType == StringResources.GetString(1023352))
                            {
                                t = t + string.Format(strUpdateSQL, strField1, strField2, strValue4);
                            }
                        }
                    }
                }

                // The fragment batch runs first, and each batch runs only when non-empty.
                if (!string.IsNullOrEmpty(s))
                {
                    this.ExecSql(DBName, s);
                }
                if (!string.IsNullOrEmpty(t))
                {
                    this.ExecSql(DBName, t);
                }
            }
            else
            {
                // Both keys are escaped before being formatted into the link query.
                billID = EscapeSqlLiteral(billID);
                billType = EscapeSqlLiteral(billType);
                string strFSql = string.Format(StringResources.GetString(1023373), billID, billType);
                DataTable dt = SQLHelper.ExecuteDataset(SQLHelper.GetConnection(DBName), CommandType.Text, strFSql).Tables[0];

                string strPrefixedValue = "";
                // A database null in the first column turns into an empty string through ToString,
                // so strPrefixedValue always ends with the resource pieces.
                if (dt.Rows.Count > 0)
                {
                    object value = dt.Rows[0][StringResources.GetString(119743)];
                    string text = value == null ? null : value.ToString();
                    strPrefixedValue = string.Concat(text, StringResources.GetString(1023329), dt.Rows[0][StringResources.GetString(1023334)].ToString(), StringResources.GetString(1024113));
                }

                // Without a link row, the method returns before running any SQL.
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                // The header is located through an ID taken from the link row. It must return a
                // row, because Rows[0] is read unguarded.
                strFSql = string.Format(StringResources.GetString(1024116), dt.Rows[0][StringResources.GetString(1025018)].ToString());
                dt = SQLHelper.ExecuteDataset(SQLHelper.GetConnection(DBName), CommandType.Text, strFSql).Tables[0];

                string strValue1 = dt.Rows[0][StringResources.GetString(1021591)].ToString();
                string strValue2 = dt.Rows[0][StringResources.GetString(1021630)].ToString();
                string strValue3 = dt.Rows[0][StringResources.GetString(1021645)].ToString();
                string strValue4 = dt.Rows[0][StringResources.GetString(358857)].ToString();

                // The transfer-in bill type takes the place of the per-row fields used in the
                // car-load path.
                string strRelatedBillType = GetTransferIn(billType, DBName);
                string strQuery = "";
                string strSourceSQL = "";

                // Five lookups follow, one per configured field of this bill type. Each one that
                // finds a non-empty entry field adds a fragment to strSourceSQL and an update to
                // strFSql.
                strQuery = string.Concat(StringResources.GetString(1025045), billType, StringResources.GetString(1025201));
                dt = SQLHelper.ExecuteDataset(SQLHelper.GetConnection(DBName), CommandType.Text, strQuery).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string strEntryField = dt.Rows[0][StringResources.GetString(1021670)].ToString();
                    if (!string.IsNullOrEmpty(strEntryField))
                    {
                        strSourceSQL = strSourceSQL + StringResources.GetString(1021710) + strEntryField + StringResources.GetString(1021769) + billID
                            + StringResources.GetString(1021806) + strRelatedBillType + StringResources.GetString(321502);
                        // This first lookup assigns strFSql instead of appending to it. The four
                        // lookups after it append.
                        strFSql = string.Format(StringResources.GetString(1021868) + strEntryField + StringResources.GetString(1022404) + strEntryField
                            + StringResources.GetString(1022982) + strEntryField + StringResources.GetString(1025268), billID, strRelatedBillType, strValue1);
                    }
                }

                strQuery = string.Concat(StringResources.GetString(1025045), billType, StringResources.GetString(1025544));
                dt = SQLHelper.ExecuteDataset(SQLHelper.GetConnection(DBName), CommandType.Text, strQuery).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string strEntryField = dt.Rows[0][StringResources.GetString(1021670)].ToString();
                    if (!string.IsNullOrEmpty(strEntryField))
                    {
                        strSourceSQL = strSourceSQL + StringResources.GetString(1021710) + strEntryField + StringResources.GetString(1021769) + billID
                            + StringResources.GetString(1021806) + strRelatedBillType + StringResources.GetString(321502);
                        strFSql = strFSql + string.Format(StringResources.GetString(1021868) + strEntryField + StringResources.GetString(1022404) + strEntryField
                            + StringResources.GetString(1022982) + strEntryField + StringResources.GetString(1025268), billID, strRelatedBillType, strValue2);
                    }
                }

                strQuery = string.Concat(StringResources.GetString(1025045), billType, StringResources.GetString(1025605));
                dt = SQLHelper.ExecuteDataset(SQLHelper.GetConnection(DBName), CommandType.Text, strQuery).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string strEntryField = dt.Rows[0][StringResources.GetString(1021670)].ToString();
                    if (!string.IsNullOrEmpty(strEntryField))
                    {
                        strSourceSQL = strSourceSQL + StringResources.GetString(1021710) + strEntryField + StringResources.GetString(1021769) + billID
                            + StringResources.GetString(1021806) + strRelatedBillType + StringResources.GetString(321502);
                        strFSql = strFSql + string.Format(StringResources.GetString(1021868) + strEntryField + StringResources.GetString(1022404) + strEntryField
                            + StringResources.GetString(1022982) + strEntryField + StringResources.GetString(1025268), billID, strRelatedBillType, strValue3);
                    }
                }

                strQuery = string.Concat(StringResources.GetString(1025045), billType, StringResources.GetString(1025668));
                dt = SQLHelper.ExecuteDataset(SQLHelper.GetConnection(DBName), CommandType.Text, strQuery).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string strEntryField = dt.Rows[0][StringResources.GetString(1021670)].ToString();
                    if (!string.IsNullOrEmpty(strEntryField))
                    {
                        strSourceSQL = strSourceSQL + StringResources.GetString(1021710) + strEntryField + StringResources.GetString(1021769) + billID
                            + StringResources.GetString(1021806) + strRelatedBillType + StringResources.GetString(321502);
                        // The fourth field uses a different trailing template and the prefixed
                        // value from the link row instead of a header value.
                        strFSql = strFSql + string.Format(StringResources.GetString(1021868) + strEntryField + StringResources.GetString(1022404) + strEntryField
                            + StringResources.GetString(1022982) + strEntryField + StringResources.GetString(1025739), billID, strRelatedBillType, strPrefixedValue);
                    }
                }

                strQuery = string.Concat(StringResources.GetString(1025045), billType, StringResources.GetString(1026025));
                dt = SQLHelper.ExecuteDataset(SQLHelper.GetConnection(DBName), CommandType.Text, strQuery).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string strEntryField = dt.Rows[0][StringResources.GetString(1021670)].ToString();
                    if (!string.IsNullOrEmpty(strEntryField))
                    {
                        strSourceSQL = strSourceSQL + StringResources.GetString(1021710) + strEntryField + StringResources.GetString(1021769) + billID
                            + StringResources.GetString(1021806) + strRelatedBillType + StringResources.GetString(321502);
                        strFSql = strFSql + string.Format(StringResources.GetString(1021868) + strEntryField + StringResources.GetString(1022404) + strEntryField
                            + StringResources.GetString(1022982) + strEntryField + StringResources.GetString(1025268), billID, strRelatedBillType, strValue4);
                    }
                }

                // The fragment batch runs before the update batch, and only when at least one
                // lookup added to it.
                if (!string.IsNullOrEmpty(strSourceSQL))
                {
                    this.ExecSql(DBName, strSourceSQL);
                }
                this.ExecSql(DBName, strFSql);
            }
        }
    }
}
