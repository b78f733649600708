/*
 * Builds SQL text from resource fragments plus caller filters and runs it against the web database
 * chosen by DBName, returning DataTables. GetCheckTableListData runs lookup queries first: one
 * yields a list of values and another yields a flag. It then folds those, together with the date,
 * user and warehouse filters, into one formatted statement. GetCusNoteList and GetMemoList each
 * run a count query, store the total in the ref count parameter, and then run a paging query.
 * Caller strings that are spliced into SQL text go through EscapeSqlText first.
 */
namespace DBUtility.WEBEditionName
{
    using Holders;
    using DBUtility;
    using System;
    using System.Collections;
    using System.Data;

    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null value stays null, and string concatenation then treats it
        /// as empty.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The result depends on lookups made before the main query. The first lookup may fill
        /// dataFromRange, which ends up inside str7. A later lookup sets jsonflag, which chooses
        /// the extra fragment added to str6.
        /// </summary>
        public override DataTable GetCheckTableListData(string Date, string userID, string ktypeID, string DBName)
        {
            string database = string.Format(Holders.StringResources.GetString(418662), new object[Holders.IntConstants.Get(55540)]);
            DataTable tableDT = Holders.DtHelper.GetWebSQLHelper(DBName).Query(database).Tables[Holders.IntConstants.Get(55544)];
            string dataFromRange = "";
            // When the first lookup returns no rows, or its value fails the test below,
            // dataFromRange stays empty and str7 wraps an empty list.
            if (tableDT.Rows.Count > Holders.IntConstants.Get(55548))
            {
                // Only the first row's value is read. The 1/0 emptiness result is compared against
                // a constant to decide whether the second lookup runs.
                if ((string.IsNullOrEmpty(Convert.ToString(tableDT.Rows[Holders.IntConstants.Get(55552)][Holders.StringResources.GetString(382916)])) ? 1 : 0) == Holders.IntConstants.Get(55556))
                {
                    // The first row's value has one resource substring replaced by another. It is
                    // then spliced between two fixed fragments to form the second lookup query.
                    database = string.Format(Holders.StringResources.GetString(418836) + Convert.ToString(tableDT.Rows[Holders.IntConstants.Get(55560)][Holders.StringResources.GetString(382916)]).Replace(Holders.StringResources.GetString(18350), Holders.StringResources.GetString(64599)) + Holders.StringResources.GetString(222094), new object[Holders.IntConstants.Get(55564)]);
                    tableDT = Holders.DtHelper.GetWebSQLHelper(DBName).Query(database).Tables[Holders.IntConstants.Get(55568)];
                    // The enumerator is walked by hand and disposed in finally, which matches what
                    // a foreach over Rows would do.
                    IEnumerator rows = tableDT.Rows.GetEnumerator();
                    try
                    {
                        while (rows.MoveNext())
                        {
                            DataRow row = (DataRow)rows.Current;
                            if ((string.IsNullOrEmpty(Convert.ToString(row[Holders.StringResources.GetString(419024)])) ? 1 : 0) == Holders.IntConstants.Get(55572))
                            {
                                // Each qualifying row's value is appended followed by a separator
                                // resource string, so the list carries that separator after every
                                // item.
                                dataFromRange = dataFromRange + Convert.ToString(row[Holders.StringResources.GetString(419024)]) + Holders.StringResources.GetString(18350);
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = rows as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                    string str3 = dataFromRange;
                    char[] trimChars = new char[Holders.IntConstants.Get(55576)];
                    trimChars[Holders.IntConstants.Get(55580)] = (char)Holders.IntConstants.Get(55584);
                    // Strips trailing occurrences of one character from the built list. On an
                    // empty list it simply returns the empty string.
                    dataFromRange = str3.TrimEnd(trimChars);
                }
            }
            // str4 and str5 collect filter fragments for two different places in the final
            // statement. str6 starts from a base fragment. str7 wraps the list after the same
            // replacement used for the second lookup.
            string str4 = "";
            string str5 = "";
            string str6 = Holders.StringResources.GetString(419045);
            string str7 = Holders.StringResources.GetString(419360) + dataFromRange.Replace(Holders.StringResources.GetString(18350), Holders.StringResources.GetString(64599)) + Holders.StringResources.GetString(64606);
            if ((string.IsNullOrEmpty(Date) ? 1 : 0) == Holders.IntConstants.Get(55588))
            {
                // Date and userID are added to both str4 and str5, while ktypeID is added only to
                // str4.
                str4 = str4 + Holders.StringResources.GetString(467986) + EscapeSqlText(Date) + Holders.StringResources.GetString(28787);
                str5 = str5 + Holders.StringResources.GetString(467986) + EscapeSqlText(Date) + Holders.StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(userID) ? 1 : 0) == Holders.IntConstants.Get(55592))
            {
                str4 = str4 + Holders.StringResources.GetString(419506) + EscapeSqlText(userID) + Holders.StringResources.GetString(28787);
                str5 = str5 + Holders.StringResources.GetString(419506) + EscapeSqlText(userID) + Holders.StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(ktypeID) ? 1 : 0) == Holders.IntConstants.Get(55596))
            {
                str4 = str4 + Holders.StringResources.GetString(468071) + EscapeSqlText(ktypeID) + Holders.StringResources.GetString(28787);
            }
            database = string.Format(Holders.StringResources.GetString(419086), new object[Holders.IntConstants.Get(55600)]);
            tableDT = Holders.DtHelper.GetWebSQLHelper(DBName).Query(database).Tables[Holders.IntConstants.Get(55604)];
            // jsonflag keeps its default resource value when the flag lookup returns no rows.
            string jsonflag = Holders.StringResources.GetString(64526);
            if (tableDT.Rows.Count > Holders.IntConstants.Get(55608))
            {
                jsonflag = Convert.ToString(tableDT.Rows[Holders.IntConstants.Get(55612)][Holders.StringResources.GetString(382916)]);
            }
            // Two specific flag values each append a different fragment to str6. Any other value
            // leaves str6 at its base fragment.
            if (jsonflag == Holders.StringResources.GetString(64526))
            {
                str6 = str6 + Holders.StringResources.GetString(468106);
            }
            else if (jsonflag == Holders.StringResources.GetString(330787))
            {
                str6 = str6 + Holders.StringResources.GetString(419615);
            }
            string format = Holders.StringResources.GetString(468143);
            // The fragments are stored at array indices taken from IntConstants. Those indices
            // must agree with the placeholders in the format resource, or the fragments land in
            // the wrong places.
            object[] args = new object[Holders.IntConstants.Get(55616)];
            args[Holders.IntConstants.Get(55620)] = str6;
            args[Holders.IntConstants.Get(55624)] = str4;
            args[Holders.IntConstants.Get(55628)] = str5;
            args[Holders.IntConstants.Get(55632)] = str7;
            string sql = string.Format(format, args);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(55636)];
        }

        public override DataTable GetCusNoteList(int page, int pagesize, ref int count, string customerid, string DBName)
        {
            // The count comes from a scalar query that is unboxed with (int). The unboxing throws
            // if the scalar is null or is not an Int32.
            count = (int)Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(495887), EscapeSqlText(customerid)));
            string sql = Holders.StringResources.GetString(496243);
            // The page query receives pagesize, the escaped customer id and page as format
            // arguments 0, 1 and 2.
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(string.Format(sql, (object)pagesize, EscapeSqlText(customerid), (object)page)).Tables[Holders.IntConstants.Get(55700)];
        }

        /// <summary>
        /// One filter string, str, is built once and shared by the count query and the page query,
        /// so the total and the rows describe the same set.
        /// </summary>
        public override DataTable GetMemoList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string state, string typeid, string DBName)
        {
            string str = "";
            // When begindate is empty, a constant alone decides whether the date-range fragment is
            // added. Otherwise the decision depends on enddate's emptiness flag.
            if ((string.IsNullOrEmpty(begindate) ? Holders.IntConstants.Get(55644) : ((string.IsNullOrEmpty(enddate) ? 1 : 0) == Holders.IntConstants.Get(55640) ? 1 : 0)) != 0)
            {
                string[] textArray1 = new string[Holders.IntConstants.Get(55648)];
                textArray1[Holders.IntConstants.Get(55652)] = str;
                textArray1[Holders.IntConstants.Get(55656)] = Holders.StringResources.GetString(493765);
                textArray1[Holders.IntConstants.Get(55660)] = EscapeSqlText(begindate);
                textArray1[Holders.IntConstants.Get(55664)] = Holders.StringResources.GetString(160466);
                textArray1[Holders.IntConstants.Get(55668)] = EscapeSqlText(enddate);
                textArray1[Holders.IntConstants.Get(55672)] = Holders.StringResources.GetString(28787);
                str = string.Concat(textArray1);
            }
            if ((string.IsNullOrEmpty(userid) ? 1 : 0) == Holders.IntConstants.Get(55676))
            {
                str = str + Holders.StringResources.GetString(493816) + EscapeSqlText(userid) + Holders.StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(fullname) ? 1 : 0) == Holders.IntConstants.Get(55680))
            {
                str = str + Holders.StringResources.GetString(493849) + EscapeSqlText(fullname) + Holders.StringResources.GetString(160663);
            }
            if ((string.IsNullOrEmpty(state) ? 1 : 0) == Holders.IntConstants.Get(55684))
            {
                // The state value is never written into the SQL. It only chooses between two fixed
                // fragments: one for a specific resource value and one for every other value.
                if (state == Holders.StringResources.GetString(22585))
                {
                    str = str + Holders.StringResources.GetString(493896);
                }
                else
                {
                    str = str + Holders.StringResources.GetString(493925);
                }
            }
            if ((string.IsNullOrEmpty(typeid) ? 1 : 0) == Holders.IntConstants.Get(55688))
            {
                str = str + Holders.StringResources.GetString(493954) + EscapeSqlText(typeid) + Holders.StringResources.GetString(18361);
            }
            count = (int)Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(string.Format(Holders.StringResources.GetString(493993) + str, new object[Holders.IntConstants.Get(55692)]));
            string sql = Holders.StringResources.GetString(494459);
            // The page query receives pagesize, the filter text and page as format arguments 0, 1
            // and 2.
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(string.Format(sql, (object)pagesize, str, (object)page)).Tables[Holders.IntConstants.Get(55696)];
        }
    }
}
