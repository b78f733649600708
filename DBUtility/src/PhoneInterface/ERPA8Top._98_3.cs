namespace DBUtility.PhoneInterface
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using Holders;

    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            string scope1 = "";
            string scope3 = "";
            string scope4 = "";
            string scope2 = "";
            string scope5 = "";
            scope1 = this.GetLimitTable(DbName, StringResources.GetString(4292255), StringResources.GetString(4595507), Loginid);
            scope2 = this.GetLimitTable(DbName, StringResources.GetString(4292183), StringResources.GetString(4595528), Loginid);
            scope3 = this.GetLimitTable(DbName, StringResources.GetString(4292367), StringResources.GetString(4595549), Loginid);
            scope4 = this.GetLimitTable(DbName, StringResources.GetString(4440967), StringResources.GetString(4595568), Loginid);
            scope5 = this.GetLimitTable(DbName, StringResources.GetString(4292325), StringResources.GetString(4595587), Loginid);
            DataTable result = new DataTable();
            string sqlWhereStr = "";
            string stypeWhere = "";
            string ktypeWhere = "";
            stypeWhere = stypeWhere + this.GetMoreLikes(StringResources.GetString(4595549), stypeid);
            ktypeWhere = ktypeWhere + this.GetMoreLikes(StringResources.GetString(4595604), KTypeID_);
            string[] totalParts = new string[IntConstants.Get(254100)];
            totalParts[IntConstants.Get(254104)] = StringResources.GetString(4595621);
            totalParts[IntConstants.Get(254108)] = scope2;
            totalParts[IntConstants.Get(254112)] = scope1;
            totalParts[IntConstants.Get(254116)] = scope3;
            totalParts[IntConstants.Get(254120)] = StringResources.GetString(4596047);
            sqlWhereStr = SingleArgFormatter.Format(string.Concat(totalParts), stypeWhere + ktypeWhere);
            result = Holders.DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(sqlWhereStr)).Tables[IntConstants.Get(254124)];
            if (result.Rows.Count > IntConstants.Get(254128))
            {
                if ((result.Columns.Contains(StringResources.GetString(4596152)) ? 1 : 0) == IntConstants.Get(254132))
                {
                    result.Columns.Add(StringResources.GetString(4596152), typeof(string));
                }
            }
            string[] detailParts = new string[IntConstants.Get(254136)];
            detailParts[IntConstants.Get(254140)] = StringResources.GetString(4596177);
            detailParts[IntConstants.Get(254144)] = scope4;
            detailParts[IntConstants.Get(254148)] = StringResources.GetString(4596411);
            detailParts[IntConstants.Get(254152)] = scope3.Replace(StringResources.GetString(4595549), StringResources.GetString(4596653));
            detailParts[IntConstants.Get(254156)] = StringResources.GetString(4596674);
            sqlWhereStr = SingleArgFormatter.Format(string.Concat(detailParts), stypeWhere.Replace(StringResources.GetString(4595549), StringResources.GetString(4596653)));
            DataTable detailTable = Holders.DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(sqlWhereStr)).Tables[IntConstants.Get(254160)];
            DataTable sumTable;
            IDisposable disposable;
            if (detailTable.Rows.Count > IntConstants.Get(254164))
            {
                IEnumerator rows = result.Rows.GetEnumerator();
                try
                {
                    while (rows.MoveNext())
                    {
                        DataRow row = (DataRow)rows.Current;
                        row[StringResources.GetString(4596152)] = Convert.ToString(detailTable.Rows[IntConstants.Get(254168)][IntConstants.Get(254172)]);
                    }
                }
                finally
                {
                    disposable = rows as IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
            if ((result.Columns.Contains(StringResources.GetString(4596872)) ? 1 : 0) == IntConstants.Get(254176))
            {
                result.Columns.Add(StringResources.GetString(4596872), typeof(string));
            }
            if ((result.Columns.Contains(StringResources.GetString(4596887)) ? 1 : 0) == IntConstants.Get(254180))
            {
                result.Columns.Add(StringResources.GetString(4596887), typeof(string));
            }
            string[] sumParts = new string[IntConstants.Get(254184)];
            sumParts[IntConstants.Get(254188)] = StringResources.GetString(4596902);
            sumParts[IntConstants.Get(254192)] = scope5;
            sumParts[IntConstants.Get(254196)] = StringResources.GetString(4597642);
            sumParts[IntConstants.Get(254200)] = scope3.Replace(StringResources.GetString(4598266), "");
            sumParts[IntConstants.Get(254204)] = StringResources.GetString(4598271);
            sqlWhereStr = string.Format(string.Concat(sumParts), new object[IntConstants.Get(254208)]);
            sumTable = Holders.DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(sqlWhereStr)).Tables[IntConstants.Get(254212)];
            if (sumTable.Rows.Count > IntConstants.Get(254216))
            {
                IEnumerator rows = result.Rows.GetEnumerator();
                try
                {
                    while (rows.MoveNext())
                    {
                        DataRow row = (DataRow)rows.Current;
                        row[StringResources.GetString(4596872)] = Convert.ToString(sumTable.Rows[IntConstants.Get(254220)][StringResources.GetString(4596872)]);
                        row[StringResources.GetString(4596887)] = Convert.ToString(sumTable.Rows[IntConstants.Get(254224)][StringResources.GetString(4596887)]);
                    }
                }
                finally
                {
                    disposable = rows as IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
            return result;
        }

        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT, ref int count, int pageSize, int pageIndex)
        {
            DataTable table = new DataTable();
            StringBuilder sb = new StringBuilder();
            sb.Append(StringResources.GetString(4598947));
            sb.Append(StringResources.GetString(4599525));
            sb.Append(StringResources.GetString(4599733));
            sb.Append(StringResources.GetString(4600043));
            sb.Append(StringResources.GetString(4600191));
            sb.Append(StringResources.GetString(4600292));
            string[] fs = new string[IntConstants.Get(254228)];
            fs[IntConstants.Get(254232)] = StringResources.GetString(4600426);
            fs[IntConstants.Get(254236)] = EscapeSqlValue(VipCardCode);
            fs[IntConstants.Get(254240)] = StringResources.GetString(4600503);
            fs[IntConstants.Get(254244)] = EscapeSqlValue(VipCardCode);
            fs[IntConstants.Get(254248)] = StringResources.GetString(4600546);
            fs[IntConstants.Get(254252)] = EscapeSqlValue(VipCardName);
            fs[IntConstants.Get(254256)] = StringResources.GetString(4600615);
            fs[IntConstants.Get(254260)] = EscapeSqlValue(VipCardPhone);
            fs[IntConstants.Get(254264)] = StringResources.GetString(396578);
            sb.Append(string.Concat(fs));
            sb.Append(StringResources.GetString(4600658));
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(StringResources.GetString(28677), IntConstants.Get(254268) != 0);
            dictionary.Add(StringResources.GetString(28702), pageIndex);
            dictionary.Add(StringResources.GetString(28723), pageSize);
            return Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSqlForDataTable(Convert.ToString(sb), table, dictionary);
        }

#if false // repeat of EscapeSqlValue in ERPA8Top_98_3.BusinessTrips.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
