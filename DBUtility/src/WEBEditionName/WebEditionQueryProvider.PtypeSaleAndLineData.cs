/*
 * Runs report queries and one bulk import against the database that XDatabase.GetYGGLConn(DBName)
 * returns. The methods build SQL text with parameters and run it through
 * DapperExtensions.ExecuteToDataSet or db.ExecuteSingle. GetPtypeSaleData, LodeTemplateImportExcel
 * and GetBtypeID_CodeAndName release their leased DbContext in a finally block. GetPtypeSaleData
 * turns optional request fields into filter fragments and splices them into a union query. That
 * query yields bill rows, summary rows and several result tables. GetRightInfoSelectList does no
 * querying of its own and only picks another query method by a code string.
 */
using log4net;
using Model;
using static Model.Web_Query;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {

    /// <summary>
    /// Returns the first result table, sets Total from the second and dtSum from the third. The
    /// executed batch must therefore yield at least three result sets, or the indexing throws.
    /// </summary>
    public override DataTable GetPtypeSaleData(GetPtypeSaleDataModel data, ref int Total, ref DataTable dtSum, string DBName)
      {
        // WhereC1 filters the branch joined through test1, meaning the bill's own Btype. WhereC2
        // and WhereC3 filter on test2 instead. Each clause starts with " and " so it can be
        // appended after the fixed WHERE conditions.
        string WhereC1 = "";
        string WhereC2 = "";
        string WhereC3 = "";
        if (string.IsNullOrWhiteSpace(data.BtypeID) == false || data.BtypeID == "ç‰©æµ")
        {
          // A bill matches when its store's FullName equals @BtypeID, with a null name compared as
          // '[]'. It also matches when the store's ID belongs to a Btype whose ChainID is listed
          // as a SonChain under the Btype named @BtypeID.
          WhereC1 = WhereC1 + $@" and ISNull(test1.FullName,'[]') = @BtypeID or test1.ID in (select ID from QH_BaseInfo.dbo.Btype where ChainID in (select SonChain from LinkLink.dbo.Sell_SonChainInfo where ParentChain in (select ID from QH_BaseInfo.dbo.Btype where FullName =@BtypeID)))";
          WhereC2 = WhereC2 + $@" and ISNull(test2.FullName,'[]') = @BtypeID or test2.ID in (select ID from QH_BaseInfo.dbo.Btype where ChainID in (select SonChain from LinkLink.dbo.Sell_SonChainInfo where ParentChain in (select ID from QH_BaseInfo.dbo.Btype where FullName =@BtypeID)))";
          WhereC3 = WhereC3 + $@" and ISNull(test2.FullName,'[]') = @BtypeID or test2.ID in (select ID from QH_BaseInfo.dbo.Btype where ChainID in (select SonChain from LinkLink.dbo.Sell_SonChainInfo where ParentChain in (select ID from QH_BaseInfo.dbo.Btype where FullName='Sss')))";
        }
        if (string.IsNullOrWhiteSpace(data.PtypeGID) == false)
        {
          WhereC1 = WhereC1 + $@" and test.PtypeGID = @PtypeGID";
          // Takes PtypesGID when present and falls back to PtypeGID, so either product key can
          // match.
          WhereC2 = WhereC2 + $@" and ISNull(test.PtypesGID,test.PtypeGID) = @PtypeGID";
          WhereC3 = WhereC3 + $@" and ISNull(test.PtypesGID,test.PtypeGID) = @PtypeGID";
        }
        // A value of zero or below means no bound on that side. Example: SumAmount1=100 and
        // SumAmount2=0 add only Abs(Amount) >= 100, while 100 and 500 add both bounds. Abs is used
        // so returns, with negative amounts, are filtered by size.
        if (data.SumAmount1 > 0 && data.SumAmount2 > 0)
        {
          WhereC1 = WhereC1 + $@" and Abs(test.Amount) >= @SumAmount1 and Abs(test.Amount) <= @SumAmount2";
          WhereC2 = WhereC2 + $@" and Abs(test.Amount) >= @SumAmount1 and Abs(test.Amount) <= @SumAmount2";
          WhereC3 = WhereC3 + $@" and Abs(test.Amount) >= @SumAmount1 and Abs(test.Amount) <= @SumAmount2";
        }
        else if (data.SumAmount1 > 0)
        {
          WhereC1 = WhereC1 + $@" and Abs(test.Amount) >= @SumAmount1";
          WhereC2 = WhereC2 + $@" and Abs(test.Amount) >= @SumAmount1";
          WhereC3 = WhereC3 + $@" and Abs(test.Amount) >= @SumAmount1";
        }
        else if (data.SumAmount2 > 0)
        {
          WhereC1 = WhereC1 + $@" and Abs(test.Amount) <= @SumAmount2";
          WhereC2 = WhereC2 + $@" and Abs(test.Amount) <= @SumAmount2";
          WhereC3 = WhereC3 + $@" and Abs(test.Amount) <= @SumAmount2";
        }

        // The connection is leased here and handed back in finally, even when the query throws.
        DbContext db = XDatabase.GetYGGLConn(DBName);
        try
        {
        string sq = "";

        // {0} receives WhereC1 and {1} receives WhereC2. The first two blocks split bills into two
        // groups: those whose GroupBID is not the one fixed value, and those whose GroupBID is.
        // The second group takes its store through Fitting_Store_Price, matching on the yyyy-mm-dd
        // date string and group. Each row then gains the employee name ('999' when none), a chain
        // name and agreement amounts. It also gains payment sums from Sell_PayRatio for fixed
        // paytype and PayState literals. Row 'Z' sums the same filtered bills. Row 'ZZ' and the
        // per-Btype rows report Sell_SaleCard ZJK totals, with each per-Btype total placed in the
        // EmpName column.
        sq = string.Format(@"select  ID,GroupBID,BillDate,BillTime,SysTime,DBid,AllMoney,AllNumber,isnull(CostCash,0) CostCash,isnull(MWAY,'现结') MWAY,isnull((select Name from QH_BaseInfo.dbo.Person where ID = x.UserID),'999') EmpName,(select Top 1 ChainName from QH_BaseInfo.dbo.Btype where ID = x.DBid) as BtypeName,TxtDef5,TxtDef6,  isnull((select Sum(AllMoney) from QH_BaseInfo.dbo.Sell_AgreeInfo where OrderIDs = x.ID),0) LastDayApplyAmount,isnull((select Sum(realmoney) orderamount from LinkLink.dbo.Sell_PayRatio where secretcode=x.ID and paytype='微信支付' and  PayState = '支付成功'),0) WXAmount,isnull((select Sum(realmoney) orderamount from LinkLink.dbo.Sell_PayRatio where secretcode=x.ID and (paytype='支付宝支付' or paytype = '攀融支付') and  PayState = '支付成功'),0) ZFBAmount from(
  Select distinct test.ID,test.GroupBID,convert(varchar(10),test.BillDate,121) BillDate,test.BillTime,test.SysTime,test.AllMoney,test.AllNumber,test.CostCash,test.MWAY,test.USERID,test.DBid,test.TxtDef5,test.TxtDef6 from QH_BaseInfo.dbo.Sell_Bill_fitting test left join QH_BaseInfo.dbo.Btype test1 on test.DBid=test1.ID left join QH_BaseInfo.dbo.Btype test2 on test1.ChainID=test2.ChainName 
  where 1 = 1 and test.GroupBID <> 'DP201109140007228' and test.BillDate >= @StartDate and test.BillDate <= @EndDate {0}
  union all

  Select        
  test.ID,test.GroupBID,convert(varchar(10),test.BillDate,121) BillDate,test.BillTime,test.SysTime,test.AllMoney,test.AllNumber,test.CostCash,test.MWAY,test.USERID,test.DBid,test.TxtDef5,test.TxtDef6 from QH_BaseInfo.dbo.Sell_Bill_fitting test right join QH_BaseInfo.dbo.Fitting_Store_Price c on  convert(varchar(10),test.BillDate, 121)=c.CreateDate and test.GroupBID = c.GroupID left join QH_BaseInfo.dbo.Btype test2 on  c.StoreID=test2.ID 
  where 1 = 1 and  test.GroupBID = 'DP201109140007228' and test.BillDate >= @StartDate and test.BillDate <= @EndDate {1})x
  union select 'Z' as ID,'' as GroupBID,N'合计' as BillDate,'' as BillTime,'' as SysTime,sum(AllMoney) as AllMoney,sum(AllNumber) as AllNumber,sum(CostCash) as CostCash,'' as MWAY,0,'' as EmpName,'' as BtypeName,0,0,0  from (
  Select distinct test.ID,test.GroupBID,convert(varchar(10),test.BillDate,121) BillDate,test.BillTime,test.SysTime,test.AllMoney,test.AllNumber,test.CostCash,test.MWAY,test.USERID,test.DBid from QH_BaseInfo.dbo.Sell_Bill_fitting test left join QH_BaseInfo.dbo.Btype test1 on test.DBid=test1.ID left join QH_BaseInfo.dbo.Btype test2 on test1.ChainID=test2.ChainName 
  where GroupBID <> 'DP201109140007228' and test.BillDate >= @StartDate and test.BillDate <= @EndDate {0}
  union all

  Select test.ID,test.GroupBID,convert(varchar(10),test.BillDate,121) BillDate,test.BillTime,test.SysTime,test.AllMoney,test.AllNumber,test.CostCash,test.MWAY,test.USERID,test.DBid from QH_BaseInfo.dbo.Sell_Bill_fitting test right join QH_BaseInfo.dbo.Fitting_Store_Price c on  convert(varchar(10),test.BillDate, 121)=c.CreateDate and test.GroupBID = c.GroupID left join QH_BaseInfo.dbo.Btype test2 on  c.StoreID=test2.ID 
  where 1 = 1 and  test.GroupBID = 'DP201109140007228' and test.BillDate  >= @StartDate and test.BillDate <= @EndDate {1})xx  union all
Select 'ZZ' as ID,'' as GroupBID,N'合计' as BillDate,'' as BillTime,'' as SysTime,(select sum(ZJK) from LinkLink.dbo.Sell_SaleCard where ZFbailiao>0 and Makedate>=@StartDate and Makedate<=@EndDate) as AllMoney,0 as AllNumber,0 as CostCash,'计次卡购买' as MWAY,0 as UserID,0 as EmpName,'' as BtypeName,0,0,0 

  union all
Select  ID,ID as GroupBID,FullName as BillDate,ChainName as BillTime,INPUTDATE as SysTime,0 as AllMoney,0 as AllNumber,0 as CostCash,'计次卡购买详情' as MWAY,0 as UserID,(select sum(ZJK) from LinkLink.dbo.Sell_SaleCard where ZFbailiao>0 and Makedate>=@StartDate and Makedate<=@EndDate and BtypeID=b.ID) as EmpName,'' as BtypeName,0,0,0 from QH_BaseInfo.dbo.Btype b where  ID in (select BtypeID from LinkLink.dbo.Sell_SaleCard where ZFbailiao>0 and Makedate>=@StartDate and Makedate<=@EndDate)", WhereC1, WhereC2);
        // All six parameters are always supplied, including ones whose clause was not added, so
        // the SQL text alone decides which are used.
        SqlParameter[] paramenters1 = new SqlParameter[]{
              new SqlParameter("@StartDate",data.StartDate),
              new SqlParameter("@EndDate", data.EndDate),
              new SqlParameter("@BtypeID", data.BtypeID),
              new SqlParameter("@PtypeGID", data.PtypeGID),
              new SqlParameter("@SumAmount1", data.SumAmount1),
              new SqlParameter("@SumAmount2", data.SumAmount2),
          };
        // The already formatted text goes through SplicingWhere together with all three clause
        // strings before execution.
        DataSet ds1 = DapperExtensions.ExecuteToDataSet(db, SplicingWhere(sq, WhereC1, WhereC2, WhereC3), paramenters1, null, 3600, CommandType.Text);
        Total = ToInt32(ds1.Tables[1].Rows[0]["AllNumber"]);
        dtSum = ds1.Tables[2];
        return ds1.Tables[0];
        }
        finally
        {
          if (db != null) SimpleDB.ReleaseLease(db);
        }
      }


    /// <summary>
    /// Returns Btype rows with status 2, active, under the fixed ChainName parameter, whose ID
    /// passes the permission or chain-name test below.
    /// </summary>
    public override DataTable GetLineBtypeData(GetLineBtypeDataModel data, string DBName)
      {
          // When CSType is null, @CSType is an empty string. Otherwise it takes
          // ToObj<string>(data.CSType, "0").
          SqlParameter[] paramenters1 = new SqlParameter[]{
              new SqlParameter("@ChainName","连锁店铺"),
              new SqlParameter("@BtypeIDs", data.BtypeIDs),
              new SqlParameter("@CSType",data.CSType==null? "": ToObj<string>(data.CSType, "0"))
        };
        string CSTypeWhere = "";
        // A CSType of 1 adds a COMPANYTYPE exclusion. The fragment lands after the OR inside the
        // subquery, so it binds only to the ChainName LIKE test.
        if (ToInt32(data.CSType) == 1)
        {
          CSTypeWhere = CSTypeWhere + " AND COMPANYTYPE !='加盟' ";
        }
        // Wrapping @BtypeIDs in '|' makes the match work on whole entries of the pipe-delimited
        // UseIDList. Example: "12" matches "|5|12|" but not "|112|".
        string sq1 = $@" Select ID,FullName from QH_BaseInfo.dbo.Btype where [status]=2 AND Inactive=0 AND ChainName=@ChainName and ID in (
 SELECT t.BtypeID AS ID        
   FROM (SELECT T.ID BtypeID, T.ChainName, P.GroupID, P.UseIDList
           FROM QH_BaseInfo.dbo.Btype T
          INNER JOIN QH_BaseInfo.dbo.PermissionCol P
             ON T.BPermissionCol = P.ID) t
  WHERE Charindex('|' + @BtypeIDs + '|',t.UseIDList)>0   OR
ChainName like '%'+@BtypeIDs+'%' {CSTypeWhere} ) ";
        DbContext db = XDatabase.GetYGGLConn(DBName);
        DataSet ds1 = DapperExtensions.ExecuteToDataSet(db, sq1, paramenters1);
        return ds1.Tables[0];
      }


    /// <summary>
    /// Builds one MERGE per imported item into a single command. Each item upserts GoodShelfDetial
    /// keyed on PostID and BrandID. Matched rows get new BoxingQty, Requirements, Point and
    /// CreateTime, and unmatched rows are inserted.
    /// </summary>
    public override string LodeTemplateImportExcel(LodeTemplateImportExcelModel data, string DBName)
      {
        DbContext db = XDatabase.GetYGGLConn(DBName);
        try
        {
          var strSql =/*lang=sql*/ "";
          var parameters = new List<SqlParameter>();
          // The index suffix keeps parameter names unique across items. Two items yield
          // @Post0…@Point0 and @Post1…@Point1.
          int index = 0;
          foreach (var model in data.list)
          {
            strSql += string.Format(@"
merge into QH_BaseInfo.dbo.GoodShelfDetial as a
using(select @Post{0} as PostID,@Brand{0} as BrandID,@BoxingQty{0} as BoxingQty,@Requirements{0} as Requirements,@Point{0} as Point) as b
on a.PostID=b.PostID and a.BrandID=b.BrandID
when matched then update set BoxingQty=b.BoxingQty,Requirements=b.Requirements,Point=b.Point,CreateTime=GETDATE()
when not matched then insert(PostID,BrandID,BoxingQty,Requirements,Point,CreateTime)
values(b.PostID,b.BrandID,b.BoxingQty,b.Requirements,b.Point,GETDATE());", index);
            // Null model values become DBNull.Value because a SqlParameter with a null value is
            // not sent.
            parameters.Add(new SqlParameter("@Post" + index, (object)model.Post ?? DBNull.Value));
            parameters.Add(new SqlParameter("@Brand" + index, (object)model.Brand ?? DBNull.Value));
            parameters.Add(new SqlParameter("@BoxingQty" + index, (object)model.BoxingQty ?? DBNull.Value));
            parameters.Add(new SqlParameter("@Requirements" + index, (object)model.Requirements ?? DBNull.Value));
            parameters.Add(new SqlParameter("@Point" + index, (object)model.Point ?? DBNull.Value));
            index++;
          }
          // @PostID is added once after the loop, since every item's MERGE shares the same
          // command.
          strSql += "Select Name from QH_BaseInfo.dbo.GoodShelfInfo where ID=@PostID";
          parameters.Add(new SqlParameter("@PostID", (object)data.PostID ?? DBNull.Value));
          var ds = DapperExtensions.ExecuteToDataSet(db, strSql, parameters.ToArray(), null, 7200, CommandType.Text);
          // The first cell of the first result set is read as an int. When it is positive, the
          // reply has status 3 and the Name values of the second result set joined by commas.
          // Otherwise the reply is status 1 with msg "OK".
          if ((int)ds.Tables[0].Rows[0][0] > 0)
          {
            return new { status = 3, errormsg = "è‡ªåŠ¨åˆ é™¤é‡å¤è´§ä½é…ç½®", data = string.Join<object>(",", ds.Tables[1].AsEnumerable().Select(T => T["Name"]).ToList()) }.ToJson();
          }
          return new { status = 1, errormsg = "", msg = "OK" }.ToJson();

        }
        finally
        {
          if (db != null) SimpleDB.ReleaseLease(db);
        }
      }


    public override string GetBtypeID_CodeAndName(string UserCode, string FullName, string DBName)
    {
      DbContext db = XDatabase.GetYGGLConn(DBName);
      try
      {
        // FullName is matched as UserCode, a hyphen, then FullName. Example: "A01" and "Store"
        // look up "A01-Store".
        return db.ExecuteSingle<string>("", "Select ID from QH_BaseInfo.dbo.Btype where FullName = @UserCode + '-' + @FullName", new
        {
          UserCode,
          FullName
        });
      }
      finally
      {
        if (db != null) SimpleDB.ReleaseLease(db);
      }
    }


    /// <summary>
    /// Picks the query method from the code string data.t and passes Total through so the chosen
    /// method can set it.
    /// </summary>
    public override DataTable GetRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
    {
      if (data.t == "150")
      {
        return GetWebRightInfo(data, ref Total, DBName);
      }
      else if (data.t == "135")
      {
        return GetJobRightInfo(data, ref Total, DBName);
      }
      else if (data.t == "181")
      {
        return GetUpgradeInfo(data, ref Total, DBName);
      }
      else if (data.t == "182")
      {
        return GetSqlJobInfo(data, ref Total, DBName);
      }
      else if (data.t == "195")
      {
        return GetNoticeInfo(data, ref Total, DBName);
      }
      else if (data.t == "222")
      {
        return GetMobileSmsLog(data, ref Total, DBName);
      }
      else
      {
                // An unrecognised code returns an empty DataTable with no columns and leaves Total
                // unchanged.
                return new DataTable();
      }
    }
  }
}
