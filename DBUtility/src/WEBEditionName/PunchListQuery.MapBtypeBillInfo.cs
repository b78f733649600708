/*
 * Builds and runs a paged bill-information query filtered by a Query_CarLoadBtypeSummary, a
 * dispatch bill type and an optional BtypeID. Filter fragments from StringResources accumulate in
 * SqlExten, each guarded by a check on a model field. DispatchBillType then picks the column
 * fragments, an extra clause and the Top value, and BillStatus may append a status clause that
 * embeds the chosen Btype_FZT. Display fields come from GetDisplayFields, with defaults for empty
 * slots. A count query writes the ref count, and a format of these pieces gives the page query
 * whose first table is returned.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Holders;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override DataTable GetMapBtypeBillInfo(Query_CarLoadBtypeSummary clbs, string DispatchBillType, string BtypeID, ref int count, string DBName)
        {
            string SqlExten = "";
            string LineCode_FZT = "";
            string Area_FZT = "";
            string Btype_FZT = "";
            string PageSql = "";
            string CountSql = "";
            // Every branch of the DispatchBillType choice below reassigns Top, so this starting
            // value is always replaced.
            int Top = IntConstants.Get(246920);
            // This query runs on every call, but only its row count is read, and only in the final
            // dispatch branch.
            DataTable Dt_Btype = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(220816)).Tables[IntConstants.Get(246924)];
            // When GoodsTypeRef is empty, the outcome is a constant alone. Otherwise it depends on
            // whether QueryEndDate's 1/0 emptiness flag equals a constant. Both values are escaped
            // before they are spliced in.
            if ((string.IsNullOrEmpty(clbs.GoodsTypeRef) ? IntConstants.Get(246932) : ((string.IsNullOrEmpty(clbs.QueryEndDate) ? 1 : 0) == IntConstants.Get(246928) ? 1 : 0)) != 0)
            {
                string[] FZTArray = new string[IntConstants.Get(246936)];
                // SqlExten is still empty here, so this slot adds nothing and this fragment starts
                // the clause.
                FZTArray[IntConstants.Get(246940)] = SqlExten;
                FZTArray[IntConstants.Get(246944)] = StringResources.GetString(504086);
                FZTArray[IntConstants.Get(246948)] = EscapeSqlLiteral(clbs.GoodsTypeRef);
                FZTArray[IntConstants.Get(246952)] = StringResources.GetString(160466);
                FZTArray[IntConstants.Get(246956)] = EscapeSqlLiteral(clbs.QueryEndDate);
                FZTArray[IntConstants.Get(246960)] = StringResources.GetString(18361);
                SqlExten = string.Concat(FZTArray);
            }
            // The 1/0 emptiness flag is compared with a constant to decide whether the LodeID
            // filter is added.
            if ((string.IsNullOrEmpty(clbs.LodeID) ? 1 : 0) == IntConstants.Get(246964))
            {
                Query_CarLoadBtypeSummary TempModel = clbs;
                string Wrapper = StringResources.GetString(18361);
                string Separator = StringResources.GetString(64599);
                string Btype_INFO = EscapeSqlLiteral(clbs.LodeID);
                char[] SplitString_Array = new char[IntConstants.Get(246968)];
                SplitString_Array[IntConstants.Get(246972)] = (char)IntConstants.Get(246976);
                // The escaped value is split on one character and rejoined with the separator,
                // then wrapped at both ends. Three items yield the wrapper, three items with two
                // separators, and the closing wrapper. The result goes through TempModel, and the
                // next line's clbs.LodeID sees it only if Query_CarLoadBtypeSummary is a reference
                // type.
                TempModel.LodeID = Wrapper + string.Join(Separator, ((IEnumerable<string>)Btype_INFO.Split(SplitString_Array)).ToArray()) + StringResources.GetString(18361);
                SqlExten = SqlExten + StringResources.GetString(1035225) + clbs.LodeID + StringResources.GetString(23163);
            }
            if ((string.IsNullOrEmpty(clbs.GoodsNameRef) ? 1 : 0) == IntConstants.Get(246980))
            {
                Query_CarLoadBtypeSummary TempModel2 = clbs;
                string Wrapper2 = StringResources.GetString(18361);
                string Separator2 = StringResources.GetString(64599);
                string Btype_INFO2 = EscapeSqlLiteral(clbs.GoodsNameRef);
                char[] SplitString_Array2 = new char[IntConstants.Get(246984)];
                SplitString_Array2[IntConstants.Get(246988)] = (char)IntConstants.Get(246992);
                // This is the same rewrite, but it is stored in Option8, while the next line
                // appends clbs.GoodsNameRef, which this rewrite does not touch.
                TempModel2.Option8 = Wrapper2 + string.Join(Separator2, ((IEnumerable<string>)Btype_INFO2.Split(SplitString_Array2)).ToArray()) + StringResources.GetString(18361);
                SqlExten = SqlExten + StringResources.GetString(2624739) + clbs.GoodsNameRef + StringResources.GetString(23163);
            }
            if ((string.IsNullOrEmpty(clbs.CarLoadCode) ? 1 : 0) == IntConstants.Get(246996))
            {
                Query_CarLoadBtypeSummary TempModel3 = clbs;
                string Wrapper3 = StringResources.GetString(18361);
                string Separator3 = StringResources.GetString(64599);
                string Btype_INFO3 = EscapeSqlLiteral(clbs.CarLoadCode);
                char[] SplitString_Array3 = new char[IntConstants.Get(247000)];
                SplitString_Array3[IntConstants.Get(247004)] = (char)IntConstants.Get(247008);
                // This is the same rewrite again, written to CarLoadCode, which the next line
                // appends.
                TempModel3.CarLoadCode = Wrapper3 + string.Join(Separator3, ((IEnumerable<string>)Btype_INFO3.Split(SplitString_Array3)).ToArray()) + StringResources.GetString(18361);
                SqlExten = SqlExten + StringResources.GetString(1035424) + clbs.CarLoadCode + StringResources.GetString(23163);
            }
            if ((string.IsNullOrEmpty(BtypeID) ? 1 : 0) == IntConstants.Get(247012))
            {
                // BtypeID is escaped and closed with the same fragment that wraps the other
                // values.
                SqlExten = SqlExten + StringResources.GetString(2125570) + EscapeSqlLiteral(BtypeID) + StringResources.GetString(18361);
            }
            // This is plain string equality, so null or any unmatched value takes the final
            // branch. The first two branches share all three column fragments and differ only in
            // Top and the appended clause.
            if (DispatchBillType == StringResources.GetString(209635))
            {
                Btype_FZT = StringResources.GetString(24345);
                LineCode_FZT = StringResources.GetString(209543);
                Area_FZT = StringResources.GetString(209560);
                Top = IntConstants.Get(247016);
                SqlExten = SqlExten + StringResources.GetString(1035508);
            }
            else if (DispatchBillType == StringResources.GetString(209579))
            {
                Btype_FZT = StringResources.GetString(24345);
                LineCode_FZT = StringResources.GetString(209543);
                Area_FZT = StringResources.GetString(209560);
                Top = IntConstants.Get(247020);
                SqlExten = SqlExten + StringResources.GetString(1035587);
            }
            else
            {
                Btype_FZT = StringResources.GetString(24413);
                LineCode_FZT = StringResources.GetString(209687);
                Area_FZT = StringResources.GetString(209706);
                SqlExten = SqlExten + StringResources.GetString(1035670);
                Top = IntConstants.Get(247024);
                // Only in this branch does the Dt_Btype row count matter: an extra clause is
                // appended when the count exceeds a constant.
                if (Dt_Btype.Rows.Count > IntConstants.Get(247028))
                {
                    SqlExten = SqlExten + StringResources.GetString(1035721);
                }
            }
            // This block must stay after the dispatch choice, because each status clause embeds
            // the Btype_FZT set there. A status matching none of the three values adds nothing.
            if ((string.IsNullOrEmpty(clbs.BillStatus) ? 1 : 0) == IntConstants.Get(247032))
            {
                if (clbs.BillStatus == StringResources.GetString(22585))
                {
                    SqlExten = SqlExten + StringResources.GetString(1035756) + Btype_FZT + StringResources.GetString(1035966);
                }
                else if (clbs.BillStatus == StringResources.GetString(22588))
                {
                    SqlExten = SqlExten + StringResources.GetString(1035756) + Btype_FZT + StringResources.GetString(1036015);
                }
                else if (clbs.BillStatus == StringResources.GetString(114708))
                {
                    SqlExten = SqlExten + StringResources.GetString(1036064) + Btype_FZT + StringResources.GetString(222094);
                }
            }
            string[] PageInfo_Array = this.GetDisplayFields(DBName);
            // When a checked slot is empty, two slots receive fixed default fragments before the
            // array feeds the page format.
            if (string.IsNullOrEmpty(PageInfo_Array[IntConstants.Get(247036)]))
            {
                PageInfo_Array[IntConstants.Get(247040)] = StringResources.GetString(139517);
                PageInfo_Array[IntConstants.Get(247044)] = StringResources.GetString(1036290);
            }
            if (string.IsNullOrEmpty(PageInfo_Array[IntConstants.Get(247048)]))
            {
                PageInfo_Array[IntConstants.Get(247052)] = StringResources.GetString(139517);
                PageInfo_Array[IntConstants.Get(247056)] = StringResources.GetString(1036290);
            }
            // The count uses the same SqlExten and Area_FZT as the page query, so it reflects the
            // filtered total.
            CountSql = string.Format(StringResources.GetString(4179064), SqlExten, Area_FZT);
            // The (int) cast unboxes, so GetSingle must return a boxed int. A long, decimal or
            // DBNull value throws InvalidCastException.
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(CountSql);
            string PageSqlFormat = StringResources.GetString(4180554);
            // Positions must line up with the page format's placeholders. The filter clause, line
            // column, four display fields, area and btype columns, and Top fill the nine assigned
            // slots.
            object[] FormatArgs = new object[IntConstants.Get(247060)];
            FormatArgs[IntConstants.Get(247064)] = SqlExten;
            FormatArgs[IntConstants.Get(247068)] = LineCode_FZT;
            FormatArgs[IntConstants.Get(247072)] = PageInfo_Array[IntConstants.Get(247076)];
            FormatArgs[IntConstants.Get(247080)] = PageInfo_Array[IntConstants.Get(247084)];
            FormatArgs[IntConstants.Get(247088)] = PageInfo_Array[IntConstants.Get(247092)];
            FormatArgs[IntConstants.Get(247096)] = PageInfo_Array[IntConstants.Get(247100)];
            FormatArgs[IntConstants.Get(247104)] = Area_FZT;
            FormatArgs[IntConstants.Get(247108)] = Btype_FZT;
            FormatArgs[IntConstants.Get(247112)] = Top;
            PageSql = string.Format(PageSqlFormat, FormatArgs);
            return DtHelper.GetWebSQLHelper(DBName).Query(PageSql).Tables[IntConstants.Get(247116)];
        }
    }
}
