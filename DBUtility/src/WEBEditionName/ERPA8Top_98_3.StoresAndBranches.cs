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
            if (string.IsNullOrEmpty(parid))
            {
                parString = Support.StringResources.GetString(678018);
            }
            else
            {
                parString = Support.StringResources.GetString(678057) + EscapeSqlText(parid) + Support.StringResources.GetString(18361);
            }
            kmbmSql = kmbmSql + Support.StringResources.GetString(679543) + EscapeSqlText(parid) + Support.StringResources.GetString(64606);
            return System.Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(kmbmSql));
        }

        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string parString = string.Empty;
            if (string.IsNullOrEmpty(parid))
            {
                parString = Support.StringResources.GetString(678018);
            }
            else
            {
                parString = Support.StringResources.GetString(678057) + EscapeSqlText(parid) + Support.StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == Support.IntConstants.Get(61040))
            {
                if (selType == Support.StringResources.GetString(22588))
                {
                    parString = Support.SingleArgFormatter.Format(Support.StringResources.GetString(679713), EscapeSqlText(nameORcode));
                }
                else
                {
                    parString = Support.SingleArgFormatter.Format(Support.StringResources.GetString(678173), EscapeSqlText(nameORcode));
                }
            }
            string[] kmbmArray = new string[Support.IntConstants.Get(61044)];
            kmbmArray[Support.IntConstants.Get(61048)] = Support.StringResources.GetString(679800);
            kmbmArray[Support.IntConstants.Get(61052)] = parString;
            kmbmArray[Support.IntConstants.Get(61056)] = Support.StringResources.GetString(678764);
            int startIndex = Support.IntConstants.Get(61060);
            int rowNumber = page + Support.IntConstants.Get(61064);
            kmbmArray[startIndex] = rowNumber.ToString();
            kmbmArray[Support.IntConstants.Get(61068)] = Support.StringResources.GetString(610560);
            int endIndex = Support.IntConstants.Get(61072);
            rowNumber = page + pagesize;
            kmbmArray[endIndex] = rowNumber.ToString();
            kmbmArray[Support.IntConstants.Get(61076)] = Support.StringResources.GetString(678811);
            string strSQLC;
            strSQLC = string.Format(string.Concat(kmbmArray), new object[Support.IntConstants.Get(61080)]);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(strSQLC).Tables[Support.IntConstants.Get(61084)];
        }

        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strSQL = string.Empty;
            string parORid = string.Empty;
            if (string.IsNullOrEmpty(parid))
            {
                parORid = Support.StringResources.GetString(678018);
            }
            else
            {
                parORid = Support.StringResources.GetString(678057) + EscapeSqlText(parid) + Support.StringResources.GetString(18361);
            }

            if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == Support.IntConstants.Get(61088))
            {
                if (selType == Support.StringResources.GetString(22588))
                {
                    parORid = Support.StringResources.GetString(678842) + EscapeSqlText(nameORcode) + Support.StringResources.GetString(160663);
                }
                else if (selType == Support.StringResources.GetString(114708))
                {
                    parORid = Support.StringResources.GetString(678924) + EscapeSqlText(nameORcode) + Support.StringResources.GetString(18361);
                }
            }
            strSQL = strSQL + Support.StringResources.GetString(680304) + parORid + Support.StringResources.GetString(35630);
            return System.Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(strSQL));
        }

        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            string[] kmArray = new string[Support.IntConstants.Get(61092)];
            kmArray[Support.IntConstants.Get(61096)] = Support.StringResources.GetString(680415);
            kmArray[Support.IntConstants.Get(61100)] = EscapeSqlText(parid);
            kmArray[Support.IntConstants.Get(61104)] = Support.StringResources.GetString(679455);
            int startIndex = Support.IntConstants.Get(61108);
            int interval = page + Support.IntConstants.Get(61112);
            kmArray[startIndex] = interval.ToString();
            kmArray[Support.IntConstants.Get(61116)] = Support.StringResources.GetString(610560);
            int endIndex = Support.IntConstants.Get(61120);
            interval = page + pagesize;
            kmArray[endIndex] = interval.ToString();
            kmArray[Support.IntConstants.Get(61124)] = Support.StringResources.GetString(679512);
            string bxString = string.Concat(kmArray);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(bxString).Tables[Support.IntConstants.Get(61128)];
        }

        public override int GetBranchCountBack(string parid, string DBName)
        {
            string strSQL = string.Empty;
            string parORid = string.Empty;
            if (string.IsNullOrEmpty(parid))
            {
                parORid = Support.StringResources.GetString(678018);
            }
            else
            {
                parORid = Support.StringResources.GetString(678057) + EscapeSqlText(parid) + Support.StringResources.GetString(18361);
            }
            strSQL = strSQL + Support.StringResources.GetString(680767) + EscapeSqlText(parid) + Support.StringResources.GetString(64606);
            return System.Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(strSQL));
        }

        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string sql = string.Empty;
            if (aSel == Support.StringResources.GetString(22585)) { sql = sql + Support.StringResources.GetString(681560) + EscapeSqlText(aCondition) + Support.StringResources.GetString(678887); }
            else if (aSel == Support.StringResources.GetString(22588)) { sql = sql + Support.StringResources.GetString(681605) + EscapeSqlText(aCondition) + Support.StringResources.GetString(678887); }
            string sqlAll = Support.StringResources.GetString(681650) + sql;
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sqlAll).Tables[Support.IntConstants.Get(61188)];
        }

#if false // repeat of ERPA8Top_98_3.CheckTableAndMemos.cs (EscapeSqlText): the copy there is built
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
