using System;
using System.Data;
using Support = Holders;

namespace DBUtility.WEBEditionName
{
	internal partial class ERPA8Top_98_3 : BaseWEBEditionName
	{
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string kmbmSql = string.Empty;
            string parString = string.Empty;
            if (Support.Sentinel0052.IsNullOrEmpty(parid))
            {
                parString = Support.StringResources.GetString(678018);
            }
            else
            {
                parString = Support.SingletonHolder0835.Format(Support.StringResources.GetString(678057), EscapeSqlText(parid), Support.StringResources.GetString(18361));
            }
            kmbmSql = Support.SingletonHolder0655.Replace(kmbmSql, Support.StringResources.GetString(679543), EscapeSqlText(parid), Support.StringResources.GetString(64606));
            return Support.Holder073.ToInt32(Support.SingletonHolder0104.ExecuteScalar(Support.VesperMarker.Serialize(Support.InstanceHolder1066.Create(), DBName), kmbmSql));
        }

        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string parString = string.Empty;
            if (Support.Sentinel0052.IsNullOrEmpty(parid))
            {
                parString = Support.StringResources.GetString(678018);
            }
            else
            {
                parString = Support.SingletonHolder0835.Format(Support.StringResources.GetString(678057), EscapeSqlText(parid), Support.StringResources.GetString(18361));
            }
            if ((Support.Sentinel0052.IsNullOrEmpty(nameORcode) ? 1 : 0) == Support.IntConstants.Get(61040))
            {
                if (Support.StringEqualityChecker.Matches(selType, Support.StringResources.GetString(22588)))
                {
                    parString = Support.SingletonHolder80.Format(Support.StringResources.GetString(679713), EscapeSqlText(nameORcode));
                }
                else
                {
                    parString = Support.SingletonHolder80.Format(Support.StringResources.GetString(678173), EscapeSqlText(nameORcode));
                }
            }
            string[] kmbmArray = Support.StringArrayFactory.CreateArray(Support.IntConstants.Get(61044));
            kmbmArray[Support.IntConstants.Get(61048)] = Support.StringResources.GetString(679800);
            kmbmArray[Support.IntConstants.Get(61052)] = parString;
            kmbmArray[Support.IntConstants.Get(61056)] = Support.StringResources.GetString(678764);
            int startIndex = Support.IntConstants.Get(61060);
            int rowNumber = page + Support.IntConstants.Get(61064);
            kmbmArray[startIndex] = Support.PineMarker.BoxValue(ref rowNumber);
            kmbmArray[Support.IntConstants.Get(61068)] = Support.StringResources.GetString(610560);
            int endIndex = Support.IntConstants.Get(61072);
            rowNumber = page + pagesize;
            kmbmArray[endIndex] = Support.PineMarker.BoxValue(ref rowNumber);
            kmbmArray[Support.IntConstants.Get(61076)] = Support.StringResources.GetString(678811);
            string strSQLC;
            strSQLC = Support.SelfHolder020.Format(Support.SelfHolder034.Build(kmbmArray), Support.ObjectArrayFactory.CreateArray(Support.IntConstants.Get(61080)));
            return Support.InstanceHolder1158.Convert(Support.Sentinel90.Transform(Support.Supplier.Select2(Support.VesperMarker.Serialize(Support.InstanceHolder1066.Create(), DBName), strSQLC)), Support.IntConstants.Get(61084));
        }

        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strSQL = string.Empty;
            string parORid = string.Empty;
            if (Support.Sentinel0052.IsNullOrEmpty(parid))
            {
                parORid = Support.StringResources.GetString(678018);
            }
            else
            {
                parORid = Support.SingletonHolder0835.Format(Support.StringResources.GetString(678057), EscapeSqlText(parid), Support.StringResources.GetString(18361));
            }

            if ((Support.Sentinel0052.IsNullOrEmpty(nameORcode) ? 1 : 0) == Support.IntConstants.Get(61088))
            {
                if (Support.StringEqualityChecker.Matches(selType, Support.StringResources.GetString(22588)))
                {
                    parORid = Support.SingletonHolder0835.Format(Support.StringResources.GetString(678842), EscapeSqlText(nameORcode), Support.StringResources.GetString(160663));
                }
                else if (Support.StringEqualityChecker.Matches(selType, Support.StringResources.GetString(114708)))
                {
                    parORid = Support.SingletonHolder0835.Format(Support.StringResources.GetString(678924), EscapeSqlText(nameORcode), Support.StringResources.GetString(18361));
                }
            }
            strSQL = Support.SingletonHolder0655.Replace(strSQL, Support.StringResources.GetString(680304), parORid, Support.StringResources.GetString(35630));
            return Support.Holder073.ToInt32(Support.SingletonHolder0104.ExecuteScalar(Support.VesperMarker.Serialize(Support.InstanceHolder1066.Create(), DBName), strSQL));
        }

        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            string[] kmArray = Support.StringArrayFactory.CreateArray(Support.IntConstants.Get(61092));
            kmArray[Support.IntConstants.Get(61096)] = Support.StringResources.GetString(680415);
            kmArray[Support.IntConstants.Get(61100)] = EscapeSqlText(parid);
            kmArray[Support.IntConstants.Get(61104)] = Support.StringResources.GetString(679455);
            int startIndex = Support.IntConstants.Get(61108);
            int interval = page + Support.IntConstants.Get(61112);
            kmArray[startIndex] = Support.PineMarker.BoxValue(ref interval);
            kmArray[Support.IntConstants.Get(61116)] = Support.StringResources.GetString(610560);
            int endIndex = Support.IntConstants.Get(61120);
            interval = page + pagesize;
            kmArray[endIndex] = Support.PineMarker.BoxValue(ref interval);
            kmArray[Support.IntConstants.Get(61124)] = Support.StringResources.GetString(679512);
            string bxString = Support.SelfHolder034.Build(kmArray);
            return Support.InstanceHolder1158.Convert(Support.Sentinel90.Transform(Support.Supplier.Select2(Support.VesperMarker.Serialize(Support.InstanceHolder1066.Create(), DBName), bxString)), Support.IntConstants.Get(61128));
        }

        public override int GetBranchCountBack(string parid, string DBName)
        {
            string strSQL = string.Empty;
            string parORid = string.Empty;
            if (Support.Sentinel0052.IsNullOrEmpty(parid))
            {
                parORid = Support.StringResources.GetString(678018);
            }
            else
            {
                parORid = Support.SingletonHolder0835.Format(Support.StringResources.GetString(678057), EscapeSqlText(parid), Support.StringResources.GetString(18361));
            }
            strSQL = Support.SingletonHolder0655.Replace(strSQL, Support.StringResources.GetString(680767), EscapeSqlText(parid), Support.StringResources.GetString(64606));
            return Support.Holder073.ToInt32(Support.SingletonHolder0104.ExecuteScalar(Support.VesperMarker.Serialize(Support.InstanceHolder1066.Create(), DBName), strSQL));
        }

        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string sql = string.Empty;
            if (Support.StringEqualityChecker.Matches(aSel, Support.StringResources.GetString(22585))) { sql = Support.SingletonHolder0655.Replace(sql, Support.StringResources.GetString(681560), EscapeSqlText(aCondition), Support.StringResources.GetString(678887)); }
            else if (Support.StringEqualityChecker.Matches(aSel, Support.StringResources.GetString(22588))) { sql = Support.SingletonHolder0655.Replace(sql, Support.StringResources.GetString(681605), EscapeSqlText(aCondition), Support.StringResources.GetString(678887)); }
            string sqlAll = Support.SingletonHolder0746.Join(Support.StringResources.GetString(681650), sql);
            return Support.InstanceHolder1158.Convert(Support.Sentinel90.Transform(Support.Supplier.Select2(Support.VesperMarker.Serialize(Support.InstanceHolder1066.Create(), DBName), sqlAll)), Support.IntConstants.Get(61188));
        }

#if false // repeat of ERPA8Top_98_3.CheckTableAndMemos.cs (EscapeSqlText): the copy there is built
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
