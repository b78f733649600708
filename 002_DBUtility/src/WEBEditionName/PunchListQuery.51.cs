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
            int Top = IntConstants.Get(246920);
            DataTable Dt_Btype = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), StringResources.GetString(220816))), IntConstants.Get(246924));
            if ((Sentinel0052.IsNullOrEmpty(StaticHolder19.Invoke(clbs)) ? IntConstants.Get(246932) : ((Sentinel0052.IsNullOrEmpty(Sentinel0283.Invoke(clbs)) ? 1 : 0) == IntConstants.Get(246928) ? 1 : 0)) != 0)
            {
                string[] FZTArray = StringArrayFactory.CreateArray(IntConstants.Get(246936));
                FZTArray[IntConstants.Get(246940)] = SqlExten;
                FZTArray[IntConstants.Get(246944)] = StringResources.GetString(504086);
                FZTArray[IntConstants.Get(246948)] = EscapeSqlLiteral(StaticHolder19.Invoke(clbs));
                FZTArray[IntConstants.Get(246952)] = StringResources.GetString(160466);
                FZTArray[IntConstants.Get(246956)] = EscapeSqlLiteral(Sentinel0283.Invoke(clbs));
                FZTArray[IntConstants.Get(246960)] = StringResources.GetString(18361);
                SqlExten = SelfHolder034.Build(FZTArray);
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0635.Invoke(clbs)) ? 1 : 0) == IntConstants.Get(246964))
            {
                Query_CarLoadBtypeSummary TempModel = clbs;
                string Wrapper = StringResources.GetString(18361);
                string Separator = StringResources.GetString(64599);
                string Btype_INFO = EscapeSqlLiteral(InstanceHolder0635.Invoke(clbs));
                char[] SplitString_Array = CharArrayFactory.CreateArray(IntConstants.Get(246968));
                SplitString_Array[IntConstants.Get(246972)] = (char)IntConstants.Get(246976);
                SharedHolder52.Invoke(TempModel, SingletonHolder0835.Format(Wrapper, Dial.Invoke(Separator, ((IEnumerable<string>)Sentinel5.Invoke(Btype_INFO, SplitString_Array)).ToArray()), StringResources.GetString(18361)));
                SqlExten = SingletonHolder0655.Replace(SqlExten, StringResources.GetString(1035225), InstanceHolder0635.Invoke(clbs), StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder036.Invoke(clbs)) ? 1 : 0) == IntConstants.Get(246980))
            {
                Query_CarLoadBtypeSummary TempModel2 = clbs;
                string Wrapper2 = StringResources.GetString(18361);
                string Separator2 = StringResources.GetString(64599);
                string Btype_INFO2 = EscapeSqlLiteral(SlotHolder036.Invoke(clbs));
                char[] SplitString_Array2 = CharArrayFactory.CreateArray(IntConstants.Get(246984));
                SplitString_Array2[IntConstants.Get(246988)] = (char)IntConstants.Get(246992);
                SingletonHolder0753.Invoke(TempModel2, SingletonHolder0835.Format(Wrapper2, Dial.Invoke(Separator2, ((IEnumerable<string>)Sentinel5.Invoke(Btype_INFO2, SplitString_Array2)).ToArray()), StringResources.GetString(18361)));
                SqlExten = SingletonHolder0655.Replace(SqlExten, StringResources.GetString(2624739), SlotHolder036.Invoke(clbs), StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(CarLoadCodeReader.Invoke(clbs)) ? 1 : 0) == IntConstants.Get(246996))
            {
                Query_CarLoadBtypeSummary TempModel3 = clbs;
                string Wrapper3 = StringResources.GetString(18361);
                string Separator3 = StringResources.GetString(64599);
                string Btype_INFO3 = EscapeSqlLiteral(CarLoadCodeReader.Invoke(clbs));
                char[] SplitString_Array3 = CharArrayFactory.CreateArray(IntConstants.Get(247000));
                SplitString_Array3[IntConstants.Get(247004)] = (char)IntConstants.Get(247008);
                Sentinel108.Invoke(TempModel3, SingletonHolder0835.Format(Wrapper3, Dial.Invoke(Separator3, ((IEnumerable<string>)Sentinel5.Invoke(Btype_INFO3, SplitString_Array3)).ToArray()), StringResources.GetString(18361)));
                SqlExten = SingletonHolder0655.Replace(SqlExten, StringResources.GetString(1035424), CarLoadCodeReader.Invoke(clbs), StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(BtypeID) ? 1 : 0) == IntConstants.Get(247012))
            {
                SqlExten = SingletonHolder0655.Replace(SqlExten, StringResources.GetString(2125570), EscapeSqlLiteral(BtypeID), StringResources.GetString(18361));
            }
            if (StringEqualityChecker.Matches(DispatchBillType, StringResources.GetString(209635)))
            {
                Btype_FZT = StringResources.GetString(24345);
                LineCode_FZT = StringResources.GetString(209543);
                Area_FZT = StringResources.GetString(209560);
                Top = IntConstants.Get(247016);
                SqlExten = SingletonHolder0746.Join(SqlExten, StringResources.GetString(1035508));
            }
            else if (StringEqualityChecker.Matches(DispatchBillType, StringResources.GetString(209579)))
            {
                Btype_FZT = StringResources.GetString(24345);
                LineCode_FZT = StringResources.GetString(209543);
                Area_FZT = StringResources.GetString(209560);
                Top = IntConstants.Get(247020);
                SqlExten = SingletonHolder0746.Join(SqlExten, StringResources.GetString(1035587));
            }
            else
            {
                Btype_FZT = StringResources.GetString(24413);
                LineCode_FZT = StringResources.GetString(209687);
                Area_FZT = StringResources.GetString(209706);
                SqlExten = SingletonHolder0746.Join(SqlExten, StringResources.GetString(1035670));
                Top = IntConstants.Get(247024);
                if (QuiverToken.CountRows(SingletonHolder130.Count2(Dt_Btype)) > IntConstants.Get(247028))
                {
                    SqlExten = SingletonHolder0746.Join(SqlExten, StringResources.GetString(1035721));
                }
            }
            if ((Sentinel0052.IsNullOrEmpty(SelfInstanceHolder066.Invoke(clbs)) ? 1 : 0) == IntConstants.Get(247032))
            {
                if (StringEqualityChecker.Matches(SelfInstanceHolder066.Invoke(clbs), StringResources.GetString(22585)))
                {
                    SqlExten = SingletonHolder0655.Replace(SqlExten, StringResources.GetString(1035756), Btype_FZT, StringResources.GetString(1035966));
                }
                else if (StringEqualityChecker.Matches(SelfInstanceHolder066.Invoke(clbs), StringResources.GetString(22588)))
                {
                    SqlExten = SingletonHolder0655.Replace(SqlExten, StringResources.GetString(1035756), Btype_FZT, StringResources.GetString(1036015));
                }
                else if (StringEqualityChecker.Matches(SelfInstanceHolder066.Invoke(clbs), StringResources.GetString(114708)))
                {
                    SqlExten = SingletonHolder0655.Replace(SqlExten, StringResources.GetString(1036064), Btype_FZT, StringResources.GetString(222094));
                }
            }
            string[] PageInfo_Array = InternalSelfHolder026.Invoke(this, DBName);
            if (Sentinel0052.IsNullOrEmpty(PageInfo_Array[IntConstants.Get(247036)]))
            {
                PageInfo_Array[IntConstants.Get(247040)] = StringResources.GetString(139517);
                PageInfo_Array[IntConstants.Get(247044)] = StringResources.GetString(1036290);
            }
            if (Sentinel0052.IsNullOrEmpty(PageInfo_Array[IntConstants.Get(247048)]))
            {
                PageInfo_Array[IntConstants.Get(247052)] = StringResources.GetString(139517);
                PageInfo_Array[IntConstants.Get(247056)] = StringResources.GetString(1036290);
            }
            CountSql = SlotHolder079.Hash(StringResources.GetString(4179064), SqlExten, Area_FZT);
            count = (int)SingletonHolder0104.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), CountSql);
            string PageSqlFormat = StringResources.GetString(4180554);
            object[] FormatArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(247060));
            FormatArgs[IntConstants.Get(247064)] = SqlExten;
            FormatArgs[IntConstants.Get(247068)] = LineCode_FZT;
            FormatArgs[IntConstants.Get(247072)] = PageInfo_Array[IntConstants.Get(247076)];
            FormatArgs[IntConstants.Get(247080)] = PageInfo_Array[IntConstants.Get(247084)];
            FormatArgs[IntConstants.Get(247088)] = PageInfo_Array[IntConstants.Get(247092)];
            FormatArgs[IntConstants.Get(247096)] = PageInfo_Array[IntConstants.Get(247100)];
            FormatArgs[IntConstants.Get(247104)] = Area_FZT;
            FormatArgs[IntConstants.Get(247108)] = Btype_FZT;
            FormatArgs[IntConstants.Get(247112)] = Top;
            PageSql = SelfHolder020.Format(PageSqlFormat, FormatArgs);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), PageSql)), IntConstants.Get(247116));
        }
    }
}
