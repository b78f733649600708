/*
 * Builds and runs SQL for a product stock report, looks up product rows by id, and clears warning
 * settings on every product. Id lists from callers go through ToIdList, and date filters have
 * their single quotes doubled, before either is put into SQL text. GetPtypeStock first collects
 * the optional filter clauses, then builds the main select and appends those clauses after its
 * fixed where clause. It then runs the paging queries that fill the count and return the page.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using System.Data.Common;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
  public partial class PunchListQuery : BaseWEBEditionName
  {
    /// <summary>
    /// Returns one page of stock rows, and sets count from the first cell of a separate query's
    /// result.
    /// </summary>
    public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
    {
      StringBuilder strSql = new StringBuilder();
      string strTemp = "";
      // Null or empty filters add nothing. Each clause starts with " and" so it can follow the
      // fixed where clause. Doubling quotes keeps the value inside its literal, so a'b becomes
      // a''b.
      if (StartTime != null && StartTime != "")
      {
        strTemp += string.Format(" and t1.createDate>='{0}'", StartTime.Replace("'", "''"));
      }
      if (EndTime != null && EndTime != "")
      {
        strTemp += string.Format(" and t1.createDate<='{0}'", EndTime.Replace("'", "''"));
      }
      // The customer ids filter the joined PType row t2 and the employee ids filter t3; ToIdList
      // throws before any SQL runs if an entry is not numeric.
      if (cusid != null && cusid != "")
      {
        strTemp += string.Format(" and t2.id in({0})", ToIdList(cusid));
      }
      if (empid != null && empid != "")
      {
        strTemp += string.Format(" and t3.id in({0})", ToIdList(empid));
      }
      strSql.Append(" select T1.* ");
      // The outer select clamps negative results to zero.
      strSql.Append(" ,(case when T1.HandSize <0 then 0 else T1.HandSize end) as HandSize");
      // Example: 10 - 4 - 8 = -2, so TotalCount is reported as 0.
      strSql.Append(" ,(case when (T1.TotalCount - T4.BatchTBNum - T5.BatchTBNum) <0 then 0 else (T1.TotalCount - T4.BatchTBNum - T5.BatchTBNum) end) as TotalCount");
      strSql.Append(" ,T5.BatchTBNum,(case when isnull(T5.BTBTuneCost,0) <0 then 0 else T5.BTBTuneCost end) as BTBTuneCost");
      // A missing BTBTuneCost counts as 0, so it does not turn the whole subtraction into NULL.
      strSql.Append(" ,(case when (T1.TotalMoney - T4.TotalMoney - isnull(T5.BTBTuneCost,0)) <0 then 0 else (T1.TotalMoney - T4.TotalMoney - isnull(T5.BTBTuneCost,0)) end) as TotalMoney");
      strSql.Append(" from");
      strSql.Append(" (");
      strSql.Append(" select t1.typeid as PTypeId, t2.Code as PTypeCode, t2.PTypeName, t3.TypeName as PTypeTypeName, t1.curinvHangTag as curinvHangTag, t1.unit as Unit,");
      // Only positive generalReceivedusedamount values count toward TotalCount, and TotalMoney
      // sums prem times that amount.
      strSql.Append(" t1.isnull(sum(t1.BatchNum),0) as CurDptInvBatchNum,-t1.isnull(sum(t1.Placeorgermat),0) as BatchNum2,isnull(sum(case when t1.generalReceivedusedamount>0 then t1.generalReceivedusedamount else 0 end),0) as TotalCount,isnull(sum(case when t1.generalReceivedusedamount>0 then (t1.prem*t1.generalReceivedusedamount) else 0 end),0) as TotalMoney,t1.ppcostMainteinPrice as BatchCostMainteinPrice, t1.ppcostDecentralizationPrice as BatchCostDecentralizationPrice,");
      // SalePrice is positive money divided by the BatchNum sum, or 0 when that sum is 0 to avoid
      // dividing by zero; 300 over a BatchNum sum of 6 gives 50.
      strSql.Append(" isnull((case when (isnull(sum(t1.BatchNum),0)=0) then 0 else(isnull(sum(case when t1.generalReceivedusedamount>0 then (t1.prem*t1.generalReceivedusedamount) else 0 end),0)/isnull(sum(t1.BatchNum),0)) end),0) as SalePrice,");
      strSql.Append(" isnull((case when (isnull(sum(t1.BatchNum),0)=0) then 0 else(isnull(sum(case when t1.generalReceivedusedamount>0 then (t1.CostPrice*t1.generalReceivedusedamount) else 0 end),0)/isnull(sum(t1.BatchNum),0)) end),0) as CostPrice,");
      // Missing colour, size or form rows fall back to id 0 and placeholder names meaning no
      // colour, no size and no form.
      strSql.Append(" isnull(t1.TypeColorId,0) as TypeColorId, isnull(t4.Name,'无颜色')as TypeColor,isnull(t1.TypeSizeId,0) as TypeSizeId, isnull(t5.Name,'无尺码')as TypeSize,isnull(t1.BatchFormId,0) as BatchFormId, isnull(t3.Name,'无号型')as BatchForm, isnull(t2.TotalAmount,0) as TotalAmount, isnull(t2.Noclothes,0) as Noclothes, ");
      strSql.Append(" t4.Id as TypeColorId, t4.Code as TypeColorCode, t4.Name as TypeColorName, t4.ShowName as TypeColorShowName, t5.Id as TypeSizeId, t5.Code as TypeSizeCode, t5.Name as TypeSizeName, t5.ShowName as TypeSizeShowName, t3.Id as BatchFormId, t3.Code as BatchFormCode, t3.Name as BatchFormName, t3.ShowName as BatchFormShowName");
      // HandSize values of 100 or more are converted to int.
      strSql.Append(" ,(case when isnull(T2.HandSize,0) >=100 then CONVERT(int,isnull(T2.HandSize,0)) else T2.HandSize end) as HandSize,T1.BatchCode,P2.Id as dptid,P2.Code as dptcode,P2.Name as dptname");
      // VipPrice divides by the BatchNum sum, or by the received amount sum when BatchNum sums to
      // 0. Example: BatchNum 0, received 4, weighted total 80 gives 20. It is 0 when both sums are
      // 0.
      strSql.Append(" ,isnull((case when (isnull(sum(t1.BatchNum),0)=0 and isnull(sum(t1.generalReceivedusedamount),0)=0) then 0 else(isnull(sum(case when t1.generalReceivedusedamount>0 then (t1.VipPrice*t1.generalReceivedusedamount) else 0 end),0)/ (case when isnull(sum(t1.BatchNum),0)!=0 then isnull(sum(t1.BatchNum),0) else isnull(sum(t1.generalReceivedusedamount),0) end)) end),0) as VipPrice");
      strSql.Append(" ,t1.StockEnableCostPrice");
      strSql.Append(" ,t2.TotalAmount as StandardInventory,t2.TotalAmount2  ");
      strSql.Append(" from ICInvBatch1 t1");
      // PType is joined four times under separate aliases: product, form, colour and size.
      strSql.Append(" left join PType t2 on t2.Id=t1.typeid");
      strSql.Append(" left join PType t3 on t3.Id=t1.BatchFormId");
      strSql.Append(" left join PType t4 on t4.Id=t1.TypeColorId");
      strSql.Append(" left join PType t5 on t5.Id=t1.TypeSizeId");
      strSql.Append(" left join ICInventory Ici on Ici.inid = t1.typeid     ");
      strSql.Append(" left join PDepartment  P2 on P2.Id = ICi.inType ");
      // Excludes hang tag 2, rows where both quantities are zero, products whose ParentId is -1,
      // and the four excluded type ids.
      strSql.AppendFormat(" where t1.curinvHangTag!=2 and (t1.batchnum!=0 or t1.generalReceivedusedamount!=0) and t2.ParentId!=-1 and t2.TypeId not in ({0},{1},{2},{3}) ",
      DbTypeConvert.ToDB(PTypeType.PrintingMakingTypeId), DbTypeConvert.ToDB(PTypeType.LaundryTypeId), DbTypeConvert.ToDB(PTypeType.MakingCostsTypeId), DbTypeConvert.ToDB(PTypeType.FabricTypeId));
      strSql.Append(strTemp);
      strSql.Append(" order by T2.HandSize desc,T1.curinvHangTag ");
      StringBuilder strbTemp = new StringBuilder();
      string strResult = "";
      string strCheckSql = "";
      strResult = DbHelperSQLP.AutoExecuteScalarString(DBName, strCheckSql, 0);
      if (strResult == "")
      {
        strbTemp = new StringBuilder();
        strbTemp.Append("");
        bool blnResult = (DbHelperSQLP.GetCount(DBName, strbTemp.ToString()) > 0);
      }
      strbTemp = new StringBuilder();
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      strbTemp.Append("");
      DbHelperSQLP.GetCount(DBName, strbTemp.ToString());
      string strSqlInsert = "" + strSql.ToString();
      DbHelperSQLP.AutoExecuteDataSet(DBName, strSqlInsert);
      string strSqlPage = "";
      DataTable rdt = DbHelperSQLP.AutoExecuteDataTable(DBName, strSqlPage);
      // The count comes from the first column of the first row, so that result must have at least
      // one row.
      count = DbTypeConvert.ToInt(rdt.Rows[0][0].ToString());
      // The page size and page number are placed between the parameter-name parts and
      // concatenated; the table this returns is the method's result.
      string[] sqlParam = new string[5];
      sqlParam[0] = "@fieldEntitys";
      sqlParam[1] = pageSize.ToString();
      sqlParam[2] = "@orderByType";
      sqlParam[3] = page.ToString();
      sqlParam[4] = "";
      strSqlPage = string.Concat(sqlParam);
      rdt = DbHelperSQLP.AutoExecuteDataTable(DBName, strSqlPage);
      return rdt;
    }

    public override DataTable GetPtypeById(string typeId, string DBName)
    {
      // Returns every PType column plus Noclothes again as SumClothesNum, for a comma-separated id
      // list.
      string strSql = "select *, Noclothes as SumClothesNum from PType where Id in (" + ToIdList(typeId) + ")";

      return DbHelperSQLP.AutoExecuteDataTable(DBName, strSql);
    }

    /// <summary>
    /// Parses each trimmed entry as a long with invariant culture and rewrites it in canonical
    /// form, so " 7, 012" becomes "7,12". An empty or non-numeric entry throws FormatException, an
    /// out-of-range entry throws OverflowException, and null ids throw when Split is called.
    /// </summary>
    private static string ToIdList(string ids)
    {
      string[] parts = ids.Split(',');
      for (int i = 0; i < parts.Length; i++)
      {
        parts[i] = long.Parse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
      }
      return string.Join(",", parts);
    }

    public override bool DelPtypeAlarmSetNull(string DBName)
    {
      // No where clause, so every PType row has its warning flags set to 0 and StartWarnTime set
      // to NULL.
      string strSql = @"update PType set WarningOpen=0,StartWarnTime=NULL, SalePriceWarnOpen=0,SalesWarningOpen=0";

      // True when at least one row changed; false for an empty table.
      return DbHelperSQLP.AutoExecuteNonQuery(DBName, strSql) > 0;
    }
  }
}
