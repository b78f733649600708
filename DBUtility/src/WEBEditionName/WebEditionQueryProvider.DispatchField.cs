/*
 * Writes dispatch-related field values for a bill by reading setup rows and then running generated
 * SQL statements. carLoadBillID picks one of two paths. With a car-load bill, the method reads
 * that bill's detail rows and one expense row, then builds a main statement and possibly an
 * expense statement for each qualifying detail row. Otherwise it looks up a row by billID and
 * billType, reads a second setup row and the bill type name, and checks five category lookups,
 * building statements for each category that has a usable key. On both paths the statements are
 * gathered into strings and run in batches at the end, with the main batch first.
 */
using System;
using System.Collections;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// Returns nothing. Results show only as writes to the database, and on the second path the
        /// method returns early when the first lookup finds no row.
        /// </summary>
        public override void SetDispatchField(string billID, string billType, string carLoadBillID, string DBName)
        {
            // The car-load path runs only when the emptiness flag of carLoadBillID matches the
            // constant. Otherwise the else block uses billID and billType.
            if ((string.IsNullOrEmpty(carLoadBillID) ? 1 : 0) == IntConstants.Get(115060))
            {
                // The value is escaped once and reused by both lookups. It is concatenated into
                // the first query and formatted into placeholder {0} of the second.
                carLoadBillID = EscapeSqlLiteral(carLoadBillID);
                string detailsSelectSql = StringResources.GetString(1019306) + carLoadBillID + StringResources.GetString(1020480);
                DataTable detailData = DtHelper.GetWebSQLHelper(DBName).Query(detailsSelectSql).Tables[IntConstants.Get(115064)];
                string expenseSelectSql = string.Format(StringResources.GetString(1020555), carLoadBillID);
                DataTable expenseData = DtHelper.GetWebSQLHelper(DBName).Query(expenseSelectSql).Tables[IntConstants.Get(115068)];

                // Four values from one expense row get a resource suffix when non-empty. An empty
                // cell or DBNull gives empty text with no suffix, because Convert.ToString turns
                // DBNull into empty text. Each read indexes a row by a constant, so expenseData
                // must have that row or the read throws.
                string firstValue = string.IsNullOrEmpty(Convert.ToString(expenseData.Rows[IntConstants.Get(115072)][StringResources.GetString(1021591)]))
                    ? ""
                    : (Convert.ToString(expenseData.Rows[IntConstants.Get(115076)][StringResources.GetString(1021591)]) + StringResources.GetString(32609));
                string secondValue = string.IsNullOrEmpty(Convert.ToString(expenseData.Rows[IntConstants.Get(115080)][StringResources.GetString(1021630)]))
                    ? ""
                    : (Convert.ToString(expenseData.Rows[IntConstants.Get(115084)][StringResources.GetString(1021630)]) + StringResources.GetString(32609));
                string thirdValue = string.IsNullOrEmpty(Convert.ToString(expenseData.Rows[IntConstants.Get(115088)][StringResources.GetString(1021645)]))
                    ? ""
                    : (Convert.ToString(expenseData.Rows[IntConstants.Get(115092)][StringResources.GetString(1021645)]) + StringResources.GetString(32609));
                // Unlike the other four, templateValue gets no suffix here. It is combined later
                // with a column of each detail row.
                string templateValue = string.IsNullOrEmpty(Convert.ToString(expenseData.Rows[IntConstants.Get(115096)][StringResources.GetString(119743)]))
                    ? ""
                    : Convert.ToString(expenseData.Rows[IntConstants.Get(115100)][StringResources.GetString(119743)]);
                string fourthValue = string.IsNullOrEmpty(Convert.ToString(expenseData.Rows[IntConstants.Get(115104)][StringResources.GetString(358857)]))
                    ? ""
                    : (Convert.ToString(expenseData.Rows[IntConstants.Get(115108)][StringResources.GetString(358857)]) + StringResources.GetString(32609));

                // Both batches start empty and grow by one statement per matching detail row and
                // category. Each batch runs only if it ends up non-empty.
                string mainUpdateSql = "";
                string expenseUpdateSql = "";
                // The enumerator is walked by hand, with a finally that disposes it if it is
                // IDisposable, the same cleanup a foreach would do.
                IEnumerator rowEnumerator = detailData.Rows.GetEnumerator();
                try
                {
                    while (rowEnumerator.MoveNext())
                    {
                        DataRow row = (DataRow)rowEnumerator.Current;
                        // A detail row is skipped unless its key column and its category column
                        // both pass the emptiness test against their constants. Only rows that
                        // pass both go on to build statements.
                        if ((string.IsNullOrEmpty(Convert.ToString(row[StringResources.GetString(1021670)])) ? 1 : 0) != IntConstants.Get(115112))
                        {
                            continue;
                        }
                        if ((string.IsNullOrEmpty(Convert.ToString(row[StringResources.GetString(1021691)])) ? 1 : 0) != IntConstants.Get(115116))
                        {
                            continue;
                        }

                        // The main statement places the row's key column twice between three fixed
                        // fragments. {0} and {1} are then filled from two other columns of the
                        // same row.
                        string[] mainParts = new string[IntConstants.Get(115120)];
                        mainParts[IntConstants.Get(115124)] = StringResources.GetString(2115621);
                        mainParts[IntConstants.Get(115128)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115132)] = StringResources.GetString(2116001);
                        mainParts[IntConstants.Get(115136)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115140)] = StringResources.GetString(2116495);
                        // The key column text becomes part of the format string itself, so a brace
                        // in that text would make string.Format throw.
                        mainUpdateSql = mainUpdateSql + string.Format(string.Concat(mainParts), Convert.ToString(row[StringResources.GetString(119730)]), Convert.ToString(row[StringResources.GetString(419024)]));

                        // The category column is compared with five resource strings, each as a
                        // separate if. Each match chooses which precomputed value fills {2}. A row
                        // matching none of them adds only its main statement.
                        if (Convert.ToString(row[StringResources.GetString(1021691)]) == StringResources.GetString(1021839))
                        {
                            // Every expense branch fills its parts in the same order: the key
                            // column four times between fixed fragments, then {0} and {1} from the
                            // row, and {2} from the value for that category.
                            string[] expenseParts = new string[IntConstants.Get(115144)];
                            expenseParts[IntConstants.Get(115148)] = StringResources.GetString(2116765);
                            expenseParts[IntConstants.Get(115152)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115156)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115160)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115164)] = StringResources.GetString(2117139);
                            expenseParts[IntConstants.Get(115168)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115172)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115176)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115180)] = StringResources.GetString(2117647);
                            expenseUpdateSql = expenseUpdateSql + string.Format(string.Concat(expenseParts), Convert.ToString(row[StringResources.GetString(119730)]), Convert.ToString(row[StringResources.GetString(419024)]), firstValue);
                        }
                        if (Convert.ToString(row[StringResources.GetString(1021691)]) == StringResources.GetString(1023273))
                        {
                            string[] expenseParts = new string[IntConstants.Get(115184)];
                            expenseParts[IntConstants.Get(115188)] = StringResources.GetString(2116765);
                            expenseParts[IntConstants.Get(115192)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115196)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115200)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115204)] = StringResources.GetString(2117139);
                            expenseParts[IntConstants.Get(115208)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115212)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115216)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115220)] = StringResources.GetString(2117647);
                            expenseUpdateSql = expenseUpdateSql + string.Format(string.Concat(expenseParts), Convert.ToString(row[StringResources.GetString(119730)]), Convert.ToString(row[StringResources.GetString(419024)]), secondValue);
                        }
                        // This branch compares the category with the same resource string used
                        // above as the third expense column name.
                        if (Convert.ToString(row[StringResources.GetString(1021691)]) == StringResources.GetString(1021645))
                        {
                            string[] expenseParts = new string[IntConstants.Get(115224)];
                            expenseParts[IntConstants.Get(115228)] = StringResources.GetString(2116765);
                            expenseParts[IntConstants.Get(115232)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115236)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115240)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115244)] = StringResources.GetString(2117139);
                            expenseParts[IntConstants.Get(115248)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115252)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115256)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115260)] = StringResources.GetString(2117647);
                            expenseUpdateSql = expenseUpdateSql + string.Format(string.Concat(expenseParts), Convert.ToString(row[StringResources.GetString(119730)]), Convert.ToString(row[StringResources.GetString(419024)]), thirdValue);
                        }
                        if (Convert.ToString(row[StringResources.GetString(1021691)]) == StringResources.GetString(1023296))
                        {
                            string[] expenseParts = new string[IntConstants.Get(115264)];
                            expenseParts[IntConstants.Get(115268)] = StringResources.GetString(2116765);
                            expenseParts[IntConstants.Get(115272)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115276)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115280)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115284)] = StringResources.GetString(2117139);
                            expenseParts[IntConstants.Get(115288)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115292)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115296)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115300)] = StringResources.GetString(2117647);
                            // The template value is used only when non-empty. It is then joined
                            // with this row's extra column between two fixed fragments, so each
                            // detail row gets its own text in {2}.
                            string templateText = string.IsNullOrEmpty(templateValue)
                                ? ""
                                : (templateValue + StringResources.GetString(1023329) + Convert.ToString(row[StringResources.GetString(1023334)]) + StringResources.GetString(1023347));
                            expenseUpdateSql = expenseUpdateSql + string.Format(string.Concat(expenseParts), Convert.ToString(row[StringResources.GetString(119730)]), Convert.ToString(row[StringResources.GetString(419024)]), templateText);
                        }
                        // This last category fills {2} with fourthValue, which already carries its
                        // suffix if non-empty.
                        if (Convert.ToString(row[StringResources.GetString(1021691)]) == StringResources.GetString(1023352))
                        {
                            string[] expenseParts = new string[IntConstants.Get(115304)];
                            expenseParts[IntConstants.Get(115308)] = StringResources.GetString(2116765);
                            expenseParts[IntConstants.Get(115312)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115316)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115320)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115324)] = StringResources.GetString(2117139);
                            expenseParts[IntConstants.Get(115328)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115332)] = StringResources.GetString(1022982);
                            expenseParts[IntConstants.Get(115336)] = Convert.ToString(row[StringResources.GetString(1021670)]);
                            expenseParts[IntConstants.Get(115340)] = StringResources.GetString(2117647);
                            expenseUpdateSql = expenseUpdateSql + string.Format(string.Concat(expenseParts), Convert.ToString(row[StringResources.GetString(119730)]), Convert.ToString(row[StringResources.GetString(419024)]), fourthValue);
                        }
                    }
                }
                finally
                {
                    // This runs even if building a statement throws, so the enumerator is released
                    // before the exception leaves the method.
                    IDisposable disposable = rowEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }

                // Main statements run before expense statements. Each batch is a single ExecuteSql
                // call holding all its statements joined together.
                if ((string.IsNullOrEmpty(mainUpdateSql) ? 1 : 0) == IntConstants.Get(115344))
                {
                    DtHelper.GetWebSQLHelper(DBName).ExecuteSql(mainUpdateSql);
                }
                if ((string.IsNullOrEmpty(expenseUpdateSql) ? 1 : 0) == IntConstants.Get(115348))
                {
                    DtHelper.GetWebSQLHelper(DBName).ExecuteSql(expenseUpdateSql);
                }
            }
            else
            {
                // Both inputs are escaped here. The escaped billType is also concatenated into
                // each category query below and passed to GetBillTypeName.
                billID = EscapeSqlLiteral(billID);
                billType = EscapeSqlLiteral(billType);
                string sql = string.Format(StringResources.GetString(1023373), billID, billType);
                DataTable table = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(115352)];
                string resolvedTemplate = "";
                // resolvedTemplate stays empty when no row is found. Otherwise it is built from
                // the first row's template and extra column; a null template contributes nothing,
                // since string concatenation treats null as empty.
                if (table.Rows.Count > IntConstants.Get(115356))
                {
                    object templateCell = table.Rows[IntConstants.Get(115360)][StringResources.GetString(119743)];
                    string template = templateCell == null ? null : Convert.ToString(templateCell);
                    resolvedTemplate = template + StringResources.GetString(1023329) + Convert.ToString(table.Rows[IntConstants.Get(115364)][StringResources.GetString(1023334)]) + StringResources.GetString(1024113);
                }

                // With no row the method stops here, before any write. A found row supplies the
                // value for the next lookup.
                if (table.Rows.Count == 0) return;
                // SingleArgFormatter fills the template with the first row's named column to build
                // the setup query.
                sql = SingleArgFormatter.Format(StringResources.GetString(1024116), Convert.ToString(table.Rows[IntConstants.Get(115368)][StringResources.GetString(1025018)]));
                table = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(115372)];
                // Unlike the car-load path, these four values get no suffix and no empty check.
                // They come from the first row, so the lookup must return a row or these reads
                // throw.
                string firstValue = Convert.ToString(table.Rows[IntConstants.Get(115376)][StringResources.GetString(1021591)]);
                string secondValue = Convert.ToString(table.Rows[IntConstants.Get(115380)][StringResources.GetString(1021630)]);
                string thirdValue = Convert.ToString(table.Rows[IntConstants.Get(115384)][StringResources.GetString(1021645)]);
                string fourthValue = Convert.ToString(table.Rows[IntConstants.Get(115388)][StringResources.GetString(358857)]);
                // currency holds the bill type name. It fills {1} in every statement below, with
                // billID in {0}.
                string currency = Billtype.GetBillTypeName(DBName, billType);
                string categorySql = "";
                string mainUpdateSql = "";

                // Five category lookups follow, each made of the same prefix, then billType, then
                // a different suffix. A found row whose key passes the emptiness test adds one
                // main statement and one expense statement, with the key filling every slot.
                categorySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1025201);
                table = DtHelper.GetWebSQLHelper(DBName).Query(categorySql).Tables[IntConstants.Get(115392)];
                if (table.Rows.Count > IntConstants.Get(115396))
                {
                    if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(115400)][StringResources.GetString(1021670)])) ? 1 : 0) == IntConstants.Get(115404))
                    {
                        string[] mainParts = new string[IntConstants.Get(115408)];
                        mainParts[IntConstants.Get(115412)] = StringResources.GetString(2115621);
                        mainParts[IntConstants.Get(115416)] = Convert.ToString(table.Rows[IntConstants.Get(115420)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115424)] = StringResources.GetString(2116001);
                        mainParts[IntConstants.Get(115428)] = Convert.ToString(table.Rows[IntConstants.Get(115432)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115436)] = StringResources.GetString(2116495);
                        mainUpdateSql = mainUpdateSql + string.Format(string.Concat(mainParts), billID, currency);

                        string[] expenseParts = new string[IntConstants.Get(115440)];
                        expenseParts[IntConstants.Get(115444)] = StringResources.GetString(2116765);
                        expenseParts[IntConstants.Get(115448)] = Convert.ToString(table.Rows[IntConstants.Get(115452)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115456)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115460)] = Convert.ToString(table.Rows[IntConstants.Get(115464)][StringResources.GetString(1021670)]);
                        // This middle fragment differs from the one used on the car-load path, so
                        // expense statements here are built differently from those for detail
                        // rows.
                        expenseParts[IntConstants.Get(115468)] = StringResources.GetString(2117913);
                        expenseParts[IntConstants.Get(115472)] = Convert.ToString(table.Rows[IntConstants.Get(115476)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115480)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115484)] = Convert.ToString(table.Rows[IntConstants.Get(115488)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115492)] = StringResources.GetString(2118423);
                        // The first category assigns sql, replacing the lookup text it held
                        // before. The later categories append to it.
                        sql = string.Format(string.Concat(expenseParts), billID, currency, firstValue);
                    }
                }

                categorySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1025544);
                table = DtHelper.GetWebSQLHelper(DBName).Query(categorySql).Tables[IntConstants.Get(115496)];
                if (table.Rows.Count > IntConstants.Get(115500))
                {
                    if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(115504)][StringResources.GetString(1021670)])) ? 1 : 0) == IntConstants.Get(115508))
                    {
                        string[] mainParts = new string[IntConstants.Get(115512)];
                        mainParts[IntConstants.Get(115516)] = StringResources.GetString(2115621);
                        mainParts[IntConstants.Get(115520)] = Convert.ToString(table.Rows[IntConstants.Get(115524)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115528)] = StringResources.GetString(2116001);
                        mainParts[IntConstants.Get(115532)] = Convert.ToString(table.Rows[IntConstants.Get(115536)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115540)] = StringResources.GetString(2116495);
                        mainUpdateSql = mainUpdateSql + string.Format(string.Concat(mainParts), billID, currency);

                        string[] expenseParts = new string[IntConstants.Get(115544)];
                        expenseParts[IntConstants.Get(115548)] = StringResources.GetString(2116765);
                        expenseParts[IntConstants.Get(115552)] = Convert.ToString(table.Rows[IntConstants.Get(115556)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115560)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115564)] = Convert.ToString(table.Rows[IntConstants.Get(115568)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115572)] = StringResources.GetString(2117913);
                        expenseParts[IntConstants.Get(115576)] = Convert.ToString(table.Rows[IntConstants.Get(115580)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115584)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115588)] = Convert.ToString(table.Rows[IntConstants.Get(115592)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115596)] = StringResources.GetString(2118423);
                        // Same shape as the first category, with secondValue in {2}.
                        sql = sql + string.Format(string.Concat(expenseParts), billID, currency, secondValue);
                    }
                }

                categorySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1025605);
                table = DtHelper.GetWebSQLHelper(DBName).Query(categorySql).Tables[IntConstants.Get(115600)];
                if (table.Rows.Count > IntConstants.Get(115604))
                {
                    if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(115608)][StringResources.GetString(1021670)])) ? 1 : 0) == IntConstants.Get(115612))
                    {
                        string[] mainParts = new string[IntConstants.Get(115616)];
                        mainParts[IntConstants.Get(115620)] = StringResources.GetString(2115621);
                        mainParts[IntConstants.Get(115624)] = Convert.ToString(table.Rows[IntConstants.Get(115628)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115632)] = StringResources.GetString(2116001);
                        mainParts[IntConstants.Get(115636)] = Convert.ToString(table.Rows[IntConstants.Get(115640)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115644)] = StringResources.GetString(2116495);
                        mainUpdateSql = mainUpdateSql + string.Format(string.Concat(mainParts), billID, currency);

                        string[] expenseParts = new string[IntConstants.Get(115648)];
                        expenseParts[IntConstants.Get(115652)] = StringResources.GetString(2116765);
                        expenseParts[IntConstants.Get(115656)] = Convert.ToString(table.Rows[IntConstants.Get(115660)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115664)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115668)] = Convert.ToString(table.Rows[IntConstants.Get(115672)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115676)] = StringResources.GetString(2117913);
                        expenseParts[IntConstants.Get(115680)] = Convert.ToString(table.Rows[IntConstants.Get(115684)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115688)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115692)] = Convert.ToString(table.Rows[IntConstants.Get(115696)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115700)] = StringResources.GetString(2118423);
                        sql = sql + string.Format(string.Concat(expenseParts), billID, currency, thirdValue);
                    }
                }

                categorySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1025668);
                table = DtHelper.GetWebSQLHelper(DBName).Query(categorySql).Tables[IntConstants.Get(115704)];
                if (table.Rows.Count > IntConstants.Get(115708))
                {
                    if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(115712)][StringResources.GetString(1021670)])) ? 1 : 0) == IntConstants.Get(115716))
                    {
                        string[] mainParts = new string[IntConstants.Get(115720)];
                        mainParts[IntConstants.Get(115724)] = StringResources.GetString(2115621);
                        mainParts[IntConstants.Get(115728)] = Convert.ToString(table.Rows[IntConstants.Get(115732)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115736)] = StringResources.GetString(2116001);
                        mainParts[IntConstants.Get(115740)] = Convert.ToString(table.Rows[IntConstants.Get(115744)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115748)] = StringResources.GetString(2116495);
                        mainUpdateSql = mainUpdateSql + string.Format(string.Concat(mainParts), billID, currency);

                        string[] expenseParts = new string[IntConstants.Get(115752)];
                        expenseParts[IntConstants.Get(115756)] = StringResources.GetString(2116765);
                        expenseParts[IntConstants.Get(115760)] = Convert.ToString(table.Rows[IntConstants.Get(115764)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115768)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115772)] = Convert.ToString(table.Rows[IntConstants.Get(115776)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115780)] = StringResources.GetString(2117913);
                        expenseParts[IntConstants.Get(115784)] = Convert.ToString(table.Rows[IntConstants.Get(115788)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115792)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115796)] = Convert.ToString(table.Rows[IntConstants.Get(115800)][StringResources.GetString(1021670)]);
                        // The fourth category uses its own closing fragment and fills {2} with
                        // resolvedTemplate instead of a setup value.
                        expenseParts[IntConstants.Get(115804)] = StringResources.GetString(2118699);
                        sql = sql + string.Format(string.Concat(expenseParts), billID, currency, resolvedTemplate);
                    }
                }

                categorySql = StringResources.GetString(1025045) + billType + StringResources.GetString(1026025);
                table = DtHelper.GetWebSQLHelper(DBName).Query(categorySql).Tables[IntConstants.Get(115808)];
                if (table.Rows.Count > IntConstants.Get(115812))
                {
                    if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(115816)][StringResources.GetString(1021670)])) ? 1 : 0) == IntConstants.Get(115820))
                    {
                        string[] mainParts = new string[IntConstants.Get(115824)];
                        mainParts[IntConstants.Get(115828)] = StringResources.GetString(2115621);
                        mainParts[IntConstants.Get(115832)] = Convert.ToString(table.Rows[IntConstants.Get(115836)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115840)] = StringResources.GetString(2116001);
                        mainParts[IntConstants.Get(115844)] = Convert.ToString(table.Rows[IntConstants.Get(115848)][StringResources.GetString(1021670)]);
                        mainParts[IntConstants.Get(115852)] = StringResources.GetString(2116495);
                        mainUpdateSql = mainUpdateSql + string.Format(string.Concat(mainParts), billID, currency);

                        string[] expenseParts = new string[IntConstants.Get(115856)];
                        expenseParts[IntConstants.Get(115860)] = StringResources.GetString(2116765);
                        expenseParts[IntConstants.Get(115864)] = Convert.ToString(table.Rows[IntConstants.Get(115868)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115872)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115876)] = Convert.ToString(table.Rows[IntConstants.Get(115880)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115884)] = StringResources.GetString(2117913);
                        expenseParts[IntConstants.Get(115888)] = Convert.ToString(table.Rows[IntConstants.Get(115892)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115896)] = StringResources.GetString(1022982);
                        expenseParts[IntConstants.Get(115900)] = Convert.ToString(table.Rows[IntConstants.Get(115904)][StringResources.GetString(1021670)]);
                        expenseParts[IntConstants.Get(115908)] = StringResources.GetString(2118423);
                        sql = sql + string.Format(string.Concat(expenseParts), billID, currency, fourthValue);
                    }
                }

                // Main statements run first, and only if any were built. sql is then executed
                // without an emptiness check.
                if ((string.IsNullOrEmpty(mainUpdateSql) ? 1 : 0) == IntConstants.Get(115912))
                {
                    DtHelper.GetWebSQLHelper(DBName).ExecuteSql(mainUpdateSql);
                }
                DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
            }
        }
    }
}
