/*
 * Builds a filtered SQL query from string resources and the caller's filter object, runs a count
 * and then the main query on the same condition, and returns the first result table.
 * GetMapBtypeBillInfo first collects a condition string, FConditionStr, from whichever filter
 * fields are set. It then picks a client-name text, check text and extra where text from
 * DispatchBillType, and adds a bill-status clause. All SQL fragments, separators, array sizes and
 * indexes come from StringResources and IntConstants lookups by key, so the exact SQL is defined
 * in those tables. The method rewrites clbs.LodeID, clbs.Option8 and clbs.CarLoadCode, and the
 * caller sees those changes.
 */
using System.Data;
using System.Linq;
using Holders;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// count receives the count query's scalar, unboxed straight to int. The count SQL must
        /// therefore return an int: a null or a value of another numeric type would throw
        /// InvalidCastException before the main query runs.
        /// </summary>
        public override DataTable GetMapBtypeBillInfo(Query_CarLoadBtypeSummary clbs, string DispatchBillType, string BtypeID, ref int count, string DBName)
        {
            string FConditionStr = "";
            string T_Check = "";
            string myWhere = "";
            string ClientName = "";
            string strSql = "";
            string countSql = "";
            int iClientSource = IntConstants.Get(74176);
            // Only this table's row count is used later, in the default DispatchBillType branch,
            // to decide whether one more clause is appended.
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(220816)).Tables[IntConstants.Get(74180)];

            // When GoodsTypeRef is empty, the state is a looked-up constant. Otherwise it is 1 if
            // QueryEndDate is empty and 0 if it is set. The comparison below decides from this
            // value whether both values go into the condition.
            int filterState = string.IsNullOrEmpty(clbs.GoodsTypeRef)
                ? IntConstants.Get(74188)
                : (string.IsNullOrEmpty(clbs.QueryEndDate) ? 1 : 0);
            if (filterState == IntConstants.Get(74184))
            {
                // The array's size and slot positions come from constants. string.Concat joins the
                // slots in index order and treats any slot left null as empty, so the order of the
                // constants decides the order of the fragments.
                string[] parts = new string[IntConstants.Get(74192)];
                parts[IntConstants.Get(74196)] = FConditionStr;
                parts[IntConstants.Get(74200)] = StringResources.GetString(504086);
                parts[IntConstants.Get(74204)] = QuoteSafe(clbs.GoodsTypeRef);
                parts[IntConstants.Get(74208)] = StringResources.GetString(160466);
                parts[IntConstants.Get(74212)] = QuoteSafe(clbs.QueryEndDate);
                parts[IntConstants.Get(74216)] = StringResources.GetString(18361);
                FConditionStr = string.Concat(parts);
            }

            // The empty check gives 1 or 0, and the block runs only when that flag equals the
            // looked-up constant. The same pattern guards each optional filter below.
            if ((string.IsNullOrEmpty(clbs.LodeID) ? 1 : 0) == IntConstants.Get(74220))
            {
                string quote = StringResources.GetString(18361);
                string separator = StringResources.GetString(64599);
                string values = QuoteSafe(clbs.LodeID);
                // Every slot of splitChars acts as a separator. If the looked-up length is above
                // one, the slots left unset hold '\0', which also splits the text.
                char[] splitChars = new char[IntConstants.Get(74224)];
                splitChars[IntConstants.Get(74228)] = (char)IntConstants.Get(74232);
                // Splitting and rejoining turns a list into a quoted IN-style list. With split
                // char c and separator s, the text a{c}b becomes a{s}b, and the resource quote is
                // then added at both ends.
                string quotedList = string.Join(separator, values.Split(splitChars).ToArray());
                // The quoted list is written back into clbs.LodeID. Passing the same object again
                // would quote the already quoted text a second time.
                clbs.LodeID = quote + quotedList + StringResources.GetString(18361);
                FConditionStr = FConditionStr + StringResources.GetString(1035225) + clbs.LodeID + StringResources.GetString(23163);
            }

            if ((string.IsNullOrEmpty(clbs.GoodsNameRef) ? 1 : 0) == IntConstants.Get(74236))
            {
                string quote = StringResources.GetString(18361);
                string separator = StringResources.GetString(64599);
                string values = QuoteSafe(clbs.GoodsNameRef);
                char[] splitChars = new char[IntConstants.Get(74240)];
                splitChars[IntConstants.Get(74244)] = (char)IntConstants.Get(74248);
                string quotedList = string.Join(separator, values.Split(splitChars).ToArray());
                clbs.Option8 = quote + quotedList + StringResources.GetString(18361);
                FConditionStr = FConditionStr + StringResources.GetString(1035266) + clbs.GoodsNameRef + StringResources.GetString(23163);
            }

            if ((string.IsNullOrEmpty(clbs.CarLoadCode) ? 1 : 0) == IntConstants.Get(74252))
            {
                string quote = StringResources.GetString(18361);
                string separator = StringResources.GetString(64599);
                string values = QuoteSafe(clbs.CarLoadCode);
                char[] splitChars = new char[IntConstants.Get(74256)];
                splitChars[IntConstants.Get(74260)] = (char)IntConstants.Get(74264);
                string quotedList = string.Join(separator, values.Split(splitChars).ToArray());
                // The quoted list replaces clbs.CarLoadCode, as with LodeID above.
                clbs.CarLoadCode = quote + quotedList + StringResources.GetString(18361);
                FConditionStr = FConditionStr + StringResources.GetString(1035424) + clbs.CarLoadCode + StringResources.GetString(23163);
            }

            if ((string.IsNullOrEmpty(BtypeID) ? 1 : 0) == IntConstants.Get(74268))
            {
                // BtypeID is added as a single escaped value and is not split into a list.
                FConditionStr = FConditionStr + StringResources.GetString(1035465) + QuoteSafe(BtypeID) + StringResources.GetString(18361);
            }

            // Two named DispatchBillType values share ClientName, T_Check and myWhere, and differ
            // only in iClientSource and the clause they append. Any other value, including null,
            // takes the else branch.
            if (DispatchBillType == StringResources.GetString(209635))
            {
                ClientName = StringResources.GetString(24345);
                T_Check = StringResources.GetString(209543);
                myWhere = StringResources.GetString(209560);
                iClientSource = IntConstants.Get(74272);
                FConditionStr = FConditionStr + StringResources.GetString(1035508);
            }
            else if (DispatchBillType == StringResources.GetString(209579))
            {
                ClientName = StringResources.GetString(24345);
                T_Check = StringResources.GetString(209543);
                myWhere = StringResources.GetString(209560);
                iClientSource = IntConstants.Get(74276);
                FConditionStr = FConditionStr + StringResources.GetString(1035587);
            }
            else
            {
                ClientName = StringResources.GetString(24413);
                T_Check = StringResources.GetString(209687);
                myWhere = StringResources.GetString(209706);
                FConditionStr = FConditionStr + StringResources.GetString(1035670);
                iClientSource = IntConstants.Get(74280);
                if (dt.Rows.Count > IntConstants.Get(74284))
                {
                    FConditionStr = FConditionStr + StringResources.GetString(1035721);
                }
            }

            // A non-empty BillStatus that matches none of the three resource strings adds no
            // clause. The first two clauses share a prefix and differ only in the fragment after
            // ClientName.
            if ((string.IsNullOrEmpty(clbs.BillStatus) ? 1 : 0) == IntConstants.Get(74288))
            {
                string status = clbs.BillStatus;
                if (status == StringResources.GetString(22585))
                {
                    FConditionStr = FConditionStr + StringResources.GetString(1035756) + ClientName + StringResources.GetString(1035966);
                }
                else if (clbs.BillStatus == StringResources.GetString(22588))
                {
                    FConditionStr = FConditionStr + StringResources.GetString(1035756) + ClientName + StringResources.GetString(1036015);
                }
                else if (clbs.BillStatus == StringResources.GetString(114708))
                {
                    FConditionStr = FConditionStr + StringResources.GetString(1036064) + ClientName + StringResources.GetString(222094);
                }
            }

            // The display-field array is changed in place. An empty entry at either checked index
            // is replaced by a pair of default resource texts before the array feeds the template.
            string[] paramValues = this.GetDisplayFields(DBName);
            if (string.IsNullOrEmpty(paramValues[IntConstants.Get(74292)]))
            {
                paramValues[IntConstants.Get(74296)] = StringResources.GetString(139517);
                paramValues[IntConstants.Get(74300)] = StringResources.GetString(1036290);
            }
            if (string.IsNullOrEmpty(paramValues[IntConstants.Get(74304)]))
            {
                paramValues[IntConstants.Get(74308)] = StringResources.GetString(139517);
                paramValues[IntConstants.Get(74312)] = StringResources.GetString(1036290);
            }

            // The count runs before the main query, and both use the same FConditionStr and
            // myWhere, so the total matches the rows the main query filters.
            countSql = string.Format(StringResources.GetString(1036301), FConditionStr, myWhere);
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(countSql);

            string sqlTemplate = StringResources.GetString(1038123);
            // The template's placeholders must match these constant-indexed slots. string.Format
            // throws FormatException if the template refers to an index at or beyond the array
            // length.
            object[] formatArgs = new object[IntConstants.Get(74316)];
            formatArgs[IntConstants.Get(74320)] = FConditionStr;
            formatArgs[IntConstants.Get(74324)] = T_Check;
            formatArgs[IntConstants.Get(74328)] = paramValues[IntConstants.Get(74332)];
            formatArgs[IntConstants.Get(74336)] = paramValues[IntConstants.Get(74340)];
            formatArgs[IntConstants.Get(74344)] = paramValues[IntConstants.Get(74348)];
            formatArgs[IntConstants.Get(74352)] = paramValues[IntConstants.Get(74356)];
            formatArgs[IntConstants.Get(74360)] = myWhere;
            formatArgs[IntConstants.Get(74364)] = ClientName;
            formatArgs[IntConstants.Get(74368)] = iClientSource;
            strSql = string.Format(sqlTemplate, formatArgs);
            return DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[IntConstants.Get(74372)];
        }

        /// <summary>
        /// QuoteSafe doubles single quotes so that a value stays inside a '...' literal: it's
        /// becomes it''s. Null stays null, and the + and Concat calls treat it as empty.
        /// </summary>
        private static string QuoteSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
