/*
 * Computes a contact unit's opening balance from the period before a start month. It sums FBegin
 * from the initial-balance table for items matching the caller's item condition. It then adds, for
 * each item, the absolute value of that item's opening-record balance dated before the start
 * month. Both queries run through QueryTableFiller on the web SQL helper chosen by DbName, and the
 * two totals are added into one decimal.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        //期初获取往来未核销欠款信息
        public decimal GetKHTBeforeData(string DbName, string starttime, string BTypeID, string StypeID)
        {
            decimal Before = 0;
            string SBilltypelist = "";
            string BBilltypelist = "";
            StringBuilder WhereParams = new StringBuilder();

            // Single quotes in StypeID are doubled, and the value becomes a one-element IN list.
            // Two versions are built because only the second query refers to the table through the
            // AR alias.
            if (!string.IsNullOrEmpty(StypeID))
            {
                SBilltypelist = " and AR.FTranType in ('" + StypeID.Replace("'", "''") + "')";
                BBilltypelist = " and FTranType in ('" + StypeID.Replace("'", "''") + "')";
            }

            // BTypeID is placed verbatim after WHERE on t_item, so the caller must pass a complete
            // predicate, not an id.
            string sql = @"select sum(FBegin) from ICInventoryInitInitBalanceYear where FItemID in (SELECT FItemID from t_item WHERE " + BTypeID + ")" + BBilltypelist;
            DataTable dt = new DataTable();
            dt = Holders.QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(DbName), sql.ToString(), dt);

            WhereParams.Length = 0;
            // Z is the absolute value of each item's summed FBegin, and g is always 0. An item
            // whose sum is -50 therefore contributes 50.
            WhereParams.Append(" select case when sum(FBegin) <0 then sum(FBegin*-1) when sum(FBegin) >=0 then sum(fbegin) end Z,VI.FItemID,0 g,VI.FName VIFName from(");
            WhereParams.Append(" SELECT round(SUM(ISNULL(AR.FBegin,0)),ItemSysAmountCount) AS FBegin,");
            WhereParams.Append(" AR.FItemID");
            WhereParams.Append(" from (");
            // The first branch adds rows with FBegin 0, so it contributes no amount. It excludes
            // rows whose explanation is the opening-balance adjustment voucher text.
            WhereParams.Append(" Select 0 AS FBegin, AR.FBillNO, AR.ICBillDate, AR.FItemId, AR.FExplanation, AR.FTranType");
            WhereParams.Append(" from (");
            WhereParams.Append(" SELECT ar.FInterID, isnull(ar.FBillNO,'') AS FBillNO, CONVERT(NVARCHAR, ar.FDate, 111) AS ICBillDate,");
            WhereParams.Append(" ar.FItemId, Isnull(ar.FExplanation,'') as FExplanation, ar.FTranType");
            WhereParams.Append(" from ICInventoryBeginYear ar");
            WhereParams.Append(" LEFT JOIN ICInventoryYear ICS ON ar.FBillNO=ICS.FBillNO and ar.FTranType=ICS.FTranType");
            WhereParams.Append(" ) AS AR");
            WhereParams.Append(" where Isnull(AR.FExplanation,'')<>'新账套应收期初余额平衡调整凭证'");
            WhereParams.Append(" UNION ALL");
            // The second branch takes real FBegin amounts, keeping only documents with status '1'
            // and the given transfer type.
            WhereParams.Append(" SELECT if_146.FBegin, ar.FBillNO, isnull(ar.FDate,'') as ICBillDate,");
            WhereParams.Append(" AR.FItemId, Isnull(ar.FExplanation,'') as FExplanation, AR.FTranType");
            WhereParams.Append(" FROM ICInventoryInitInitBalanceYear if_146, ICInventoryYear AR");
            WhereParams.Append(" where if_146.FInitBalanceID= AR.FInterID and AR.FDocumentStatus='1'");
            WhereParams.Append(" and AR.FTransferType=22001");
            WhereParams.Append(" ) AS AR");
            WhereParams.Append(" where AR.FItemID in (SELECT FItemID from t_item WHERE " + BTypeID + ")" + SBilltypelist);
            // The first seven characters of the bill-date text are compared, as strings, with the
            // first seven of starttime. The two must share the same year-slash-month layout. A
            // null starttime becomes an empty string.
            WhereParams.Append(" AND CONVERT(NVARCHAR,LEFT(AR.ICBillDate,7)) < substring('" + (starttime ?? "").Replace("'", "''") + "',1,7)");
            WhereParams.Append(" GROUP BY AR.FItemID");
            WhereParams.Append(" ) AS T1");
            WhereParams.Append(" JOIN t_item VI ON T1.FItemId= VI.FItemID");
            WhereParams.Append(" GROUP BY T1.FItemId,VI.FItemID,VI.FName");

            DataTable dt2 = new DataTable();
            dt2 = Holders.QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(DbName), WhereParams.ToString(), dt2);

            Before = 0;
            // An empty first cell, which is SQL NULL when no balance rows matched, leaves Before
            // at 0.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() != "")
                {
                    Before = decimal.Parse(dt.Rows[0][0].ToString());
                }
            }
            // Each item adds its Z and g. The values are parsed with decimal.Parse under the
            // current culture.
            foreach (DataRow row in dt2.Rows)
            {
                Before = Before + decimal.Parse(row["Z"].ToString()) + decimal.Parse(row["g"].ToString());
            }
            return Before;
        }
    }
}
