/*
 * Registers a VIP card by running a stored procedure with parameters built from the InsertVip
 * model, then turns the outcome into a single returned string. The sex and recognition fields are
 * first mapped to a flag value before being added to the parameter dictionary. Error text is read
 * from the procedure's result table. If that table has too few rows, a follow-up query keyed on
 * TelNo and Birthday supplies it instead, and EscapeSqlText quotes those two values for the SQL
 * text. Blank error text yields a fixed success string, other text is returned as is, and any
 * exception escaping the body yields a fixed fallback string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                Dictionary<string, object> input = new Dictionary<string, object>();
                DataTable dt = new DataTable();
                int Flag = IntConstants.Get(306484);

                // A Sex equal to this resource string selects one flag; any other value, including
                // null, selects the other.
                if (back.Sex == StringResources.GetString(499390))
                {
                    Flag = IntConstants.Get(306488);
                }
                else { Flag = IntConstants.Get(306492); }

                // Dictionary.Add throws ArgumentException on a repeated key, so every key resource
                // below must be distinct, or the outer catch returns the fallback string.
                input.Add(StringResources.GetString(4611897), back.Cardid);
                input.Add(StringResources.GetString(4611918), StringResources.GetString(22996));
                input.Add(StringResources.GetString(4611931), StringResources.GetString(28622));
                input.Add(StringResources.GetString(4611950), back.TelNo);
                input.Add(StringResources.GetString(4611973), back.Birthday);
                input.Add(StringResources.GetString(4611984), DateStringFormatter.Format(back.Birthday));
                input.Add(StringResources.GetString(359738), back.Consumer);
                input.Add(StringResources.GetString(766177), back.Mobile);
                input.Add(StringResources.GetString(4611997), back.Employee);
                // A null or non-numeric Fingerprinter makes int.Parse throw before the procedure
                // runs, which ends in the fallback string.
                input.Add(StringResources.GetString(4612012), int.Parse(back.Fingerprinter));
                input.Add(StringResources.GetString(4612027), Flag);
                input.Add(StringResources.GetString(4612036), back.TelNo);
                input.Add(StringResources.GetString(4612055), back.SecondTelNo);
                input.Add(StringResources.GetString(4612064), back.ID);
                input.Add(StringResources.GetString(4612075), "");
                input.Add(StringResources.GetString(4612094), "");
                input.Add(StringResources.GetString(4612107), back.Address);
                input.Add(StringResources.GetString(4612122), StringResources.GetString(22585));
                input.Add(StringResources.GetString(359048), back.Reimark);
                input.Add(StringResources.GetString(4612141), StringResources.GetString(22585));
                input.Add(StringResources.GetString(4612162), StringResources.GetString(22585));

                string cardFlag = StringResources.GetString(22585);
                // cardFlag keeps its default unless IsRecognize matches exactly; the comparison is
                // case-sensitive and null never matches.
                if (back.IsRecognize == StringResources.GetString(153284))
                {
                    cardFlag = StringResources.GetString(22588);
                }
                input.Add(StringResources.GetString(4612181), cardFlag);
                input.Add(StringResources.GetString(4612190), StringResources.GetString(22585));
                input.Add(StringResources.GetString(4612199), "");
                input.Add(StringResources.GetString(133799), back.Cardid);
                input.Add(StringResources.GetString(4612216), IntConstants.Get(306496));
                input.Add(StringResources.GetString(4612231), StringResources.GetString(22585));
                input.Add(StringResources.GetString(4612256), StringResources.GetString(22585));
                input.Add(StringResources.GetString(4612279), IntConstants.Get(306500));
                input.Add(StringResources.GetString(4612308), IntConstants.Get(306504));
                input.Add(StringResources.GetString(4612333), StringResources.GetString(22585));

                // Any failure of the procedure call is caught and kept here, so dt keeps the empty table
                // from above and the code goes on to the database error lookup.
                Exception callError = null;
                try
                {
                    dt = DictionaryProcedureRunner.RunProcedure(DtHelper.GetWebSQLHelper(DbName), StringResources.GetString(4612352), dt, input).Tables[0];
                }
                catch (Exception ex)
                {
                    callError = ex;
                }

                string Error = "";
                // Only a row count above this constant counts as the procedure having reported;
                // otherwise the error text is looked up separately.
                if (dt.Rows.Count > IntConstants.Get(306508))
                {
                    Error = Convert.ToString(dt.Rows[IntConstants.Get(306512)][IntConstants.Get(306516)]).Trim();
                }
                else
                {
                    string[] gcl = new string[IntConstants.Get(306520)];
                    gcl[IntConstants.Get(306524)] = StringResources.GetString(4612395);
                    // Both values are placed directly in SQL text, so their single quotes are
                    // doubled first; the pieces are joined in the order their index constants
                    // give.
                    gcl[IntConstants.Get(306528)] = EscapeSqlText(back.TelNo);
                    gcl[IntConstants.Get(306532)] = StringResources.GetString(4612508);
                    gcl[IntConstants.Get(306536)] = EscapeSqlText(back.Birthday);
                    gcl[IntConstants.Get(306540)] = StringResources.GetString(28787);
                    string GETERROR = string.Concat(gcl);
                    // Exceptions from this query are not caught here, so they reach the outer
                    // catch and produce the fallback string.
                    DataTable ds = DtHelper.GetWebSQLHelper(DbName).Query(GETERROR).Tables[IntConstants.Get(306544)];
                    if (ds.Rows.Count > IntConstants.Get(306548))
                    {
                        Error = Convert.ToString(ds.Rows[IntConstants.Get(306552)][IntConstants.Get(306556)]);
                    }
                    else { Error = callError != null ? callError.Message : ""; }
                }
                // Trim makes whitespace-only error text count as success.
                if (Error.Trim() == "")
                {
                    return StringResources.GetString(4612535);
                }
                else
                {
                    // The table is disposed only on the error path.
                    dt.Dispose();
                    return Error;
                }
            }
            catch
            {
            }
            // Reached only when an exception escapes the body, since every normal path returns
            // earlier.
            return StringResources.GetString(28622);
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil; null passes through unchanged, and
        /// string.Concat treats a null element as empty.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
