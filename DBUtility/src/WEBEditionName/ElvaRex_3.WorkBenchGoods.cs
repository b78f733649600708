/*
 * Runs goods and workbench queries, the promotion-import procedure, and the department and image
 * lookups against the account set named by DBName. Most methods pass caller values as SqlParameter
 * objects; GetImagesZipFromBtype and the BFullName values are formatted in as text. The paged
 * methods each run two queries with the same filter: a COUNT that fills the ref count, then a
 * ROW_NUMBER query that cuts out one page. ImportCMPeriodPromotionData also stores DBName in the
 * _DBName field before it runs.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Model;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPV3DravoZo(保密服装)——主版本号[9]，子版本号[8.3]
    /// </summary>
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Builds the filter clauses and the main query text, then runs it twice with one parameter
        /// array: first to count the matching rows, then to fetch one page ordered by ID
        /// descending.
        /// </summary>
        public override DataTable GetBelratorPtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            string strActionWhere = "";

            // Each non-blank filter adds a clause that names a parameter. The value itself is
            // bound later in parms, not written into the text.
            if (!StringPlus.IsNullOrWhiteSpace(model.StartTime))
            {
                strActionWhere = " and gdh.GDHDate >= @StartTime";
            }
            if (!StringPlus.IsNullOrWhiteSpace(model.EndTime))
            {
                strActionWhere += " AND gdh.GDHDate <= @EndTime";
            }
            if (!StringPlus.IsNullOrWhiteSpace(model.ContactWay))   //查询联系人电话
            {
                strActionWhere += " AND O.OFTel1 = @ContactWay";
            }
            if (!StringPlus.IsNullOrWhiteSpace(model.Distribution)) //查询配货
            {
                strActionWhere += " AND GD.GDDistributionCode = @Distribution";
            }
            // {0} receives the filter clauses and {1} receives Guid.Empty for the GDG subquery.
            // The keyword clause is added after the last join's ON condition, so it becomes part
            // of that condition.
            string commandText = string.Format(@"select ID,MType,MCode,MName,MZJM,MDate,MRetailPrice,MInPrice,MOutPrice,MTotalCount,GDGiftAmount,stock,stock1,GDRow,GDRowNo,GDDistributionCode
from (select A.ID as ID,A.MType as MType,A.MCode as MCode,A.MName as MName,A.MZJM as MZJM,CONVERT(nvarchar(10),A.MDate,120) AS MDate,A.BarCode,
max(dm.GDMDate) as GDDate,A.MRetailPrice as MRetailPrice,A.MInPriceTax as MInPrice,A.MOutPriceTax as MOutPrice,A.MOutPriceTax as MOutPriceTax 
,'' as UnitPrice
,'' as UnitPrice1
,'' as TotalPrice
,'' as TotalPrice1,
sum(GD.Damount) as MTotalCount,max(GDGiftAmount) as GDGiftAmount, Max(GDG.MODDATE) as stock,Max(GDG.CDATE) as stock1,A.MDefaultBTypeID,
dm.GDMRowGUID AS GDRow,dm.GDMRowNo AS GDRowNo,GD.GDDistributionCode
from [t_Goods] as A 
left join t_blank C on C.ID = A.MStyleID
left join t_pcategory D on D.ID = C.PCategoryID
left join (select TOP 1 ID,MoveType,GDate,Batch,MGoodsGuid, MODDATE as MODDATE, CDATE as CDATE from t_GoodsDetail where GCGoodsGUID = '{1}')  GDG  on  GDG.MGoodsGuid = A.ID
LEFT JOIN t_GoodsDetail GD ON GD.MGoodsGuid = A.ID
LEFT JOIN t_GoodsDetailMaster gdh ON GDH.MGUID=gd.MMGUID
join t_GoodsDMaster dm on dm.GDMRowGUID = gdh.GDHDefaultReceiveGUID 
 where (A.SystemType = Isnull(@type, 0) or A.SystemType is null)
{0}
 GROUP BY A.ID,A.MType,A.MCode,A.MName,A.MZJM,CONVERT(nvarchar(10),A.MDate,120)
,A.MRetailPrice,A.MInPriceTax ,A.MOutPriceTax 
,GD.Damount ,
GD.GDDistributionCode, GDGiftAmount,A.MDefaultBTypeID,A.BarCode,
GD.GDHGUID ,GD.GDHNo ,
dm.GDMRowGUID,dm.GDMRowNo,GD.GDDistributionCode,gdh.GDHDate,gdh.GDHGUID,gdh.GDHNo
)ps left join t_Goods pt
on ps.MDefaultBTypeID = pt.MasterID
LEFT JOIN t_Customer cu
ON pt.BarCode = cu.MasterID", strActionWhere, Guid.Empty) + " and (@bt is null or pt.MCode like @bt or pt.MName like @bt or pt.MZJM like @bt)";
            int page = model.page;
            int pagesize = model.pagesize;
            // The page bounds are 1-based and inclusive. For example, page 3 with pagesize 20
            // gives starRows 41 and endRows 60, and page 1 gives rows 1 to 20.
            int starRows = pagesize * (page - 1) + 1;
            int endRows = starRows + pagesize - 1;

            // @bt wraps Kw in %, so an empty or null Kw becomes "%%", which matches any non-null
            // value. For each BFullName value, a blank input is passed unchanged. Otherwise it
            // becomes an MZJM LIKE clause when the value is not numeric and btypetype is not "3",
            // and an MName LIKE clause in every other case.
            SqlParameter[] parms = { 
                new SqlParameter("@rows", pagesize + 1),
                new SqlParameter("@page", page), new SqlParameter("@sidx", model.sidx),new SqlParameter("@sord", model.sord),
                new SqlParameter("@bt","%"+model.Kw+"%"),
                new SqlParameter("@type",model.type),
                new SqlParameter("@BFullName", string.IsNullOrWhiteSpace(model.BFullName) ? model.BFullName : !IsNumeric(model.BFullName) && (model.btypetype != "3") ? " and ps.MZJM like '%" + model.BFullName + "%'" : " and ps.MName like '%" + model.BFullName + "%'"),
                new SqlParameter("@BFullName1",string.IsNullOrWhiteSpace(model.BFullName1)? model.BFullName1 : !IsNumeric(model.BFullName1) && (model.btypetype != "3") ? " and ps.MZJM like '%" + model.BFullName1 + "%'" : " and ps.MName like '%" + model.BFullName1 + "%'"),
                new SqlParameter("@StartTime", (object)model.StartTime ?? DBNull.Value),
                new SqlParameter("@EndTime", (object)model.EndTime ?? DBNull.Value),
                new SqlParameter("@ContactWay", (object)model.ContactWay ?? DBNull.Value),
                new SqlParameter("@Distribution", (object)model.Distribution ?? DBNull.Value),

        };

            //获取查询总条数
            count = Convert.ToInt32(DbHelperSQL.Query(string.Format("select count(0) from ({0}) as Temp_First where (@bt is null or MCode LIKE @bt or MName LIKE @bt or MZJM LIKE @bt)", commandText), parms, DBName).Tables[0].Rows[0][0]);

            // The keyword test is applied again on the outer query. Rows are numbered by ID
            // descending, and only those between starRows and endRows come back, in that numbered
            // order.
            DataTable dt = DbHelperSQL.Query(string.Format("Select * from (select ROW_NUMBER() over(Order by ID DESC) as RNr_Second,* from ({0}) as Temp_First where (@bt is null or MCode LIKE @bt or MName LIKE @bt or MZJM LIKE @bt)) as Temp_Second where RNr_Second between {1} and {2}  Order by RNr_Second ", commandText, starRows, endRows), parms, DBName).Tables[0];
            return dt;
        }

        /// <summary>
        /// 导入商品活动和促销活动(对应商品)
        /// </summary>
        /// <param name="staDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <param name="btypeids">商品</param>
        /// <param name="LoginId">登录人</param>
        /// <param name="DBName">账套</param>
        /// <returns></returns>
        public override bool ImportCMPeriodPromotionData(string staDate, string endDate, string btypeids, string LoginId, string DBName)
        {
            // The field is set before the procedure runs, so it holds this DBName even if the call
            // below throws.
            _DBName = DBName;
            // Null arguments become empty strings, so the procedure always receives a value for
            // all four parameters.
            string strSql = "EXEC Usp_ImportCMPeriodPromotionData @staDate=@staDate,@endDate=@endDate,@btypeids=@btypeids,@LoginId=@LoginId";
            SqlParameter[] parms = {
                new SqlParameter("@staDate", staDate ?? ""),
                new SqlParameter("@endDate", endDate ?? ""),
                new SqlParameter("@btypeids", btypeids ?? ""),
                new SqlParameter("@LoginId", LoginId ?? "")
            };
            // The result is true only when ExecuteSql reports more than zero affected rows.
            return DbHelperSQL.ExecuteSql(strSql, parms, DBName) > 0 ? true : false;
        }

        /// <summary>
        /// 获取商品类别表下拉框数据
        /// </summary>
        /// <param name="DBName">账套</param>
        /// <returns>商品类别</returns>
        public override DataTable GetDepartmentSelect(string DBName)
        {
            // The union adds a placeholder row with ID 0, an empty MNumber and MName '无'. Ordering
            // by ID places it ahead of departments with positive IDs.
            DataTable _dt = DbHelperSQL.Query(string.Format("{0}", "SELECT 0 as ID,'' as MNumber,'无' as MName union SELECT ID,MNumber,MName FROM t_Department order by ID"), DBName).Tables[0];
            return _dt;
        }

        /// <summary>
        /// 获取CM图片压缩包
        /// </summary>
        /// <param name="where">特殊条件</param>
        /// <param name="DBName">账套</param>
        /// <returns></returns>
        public override DataTable GetImagesZipFromBtype(string where, string DBName)
        {
            // where is inserted as-is after "DataStatus = 0", so it must begin with a connector
            // such as AND. Stock counts are summed per ImgBase.
            string strSql = string.Format("SELECT ImgBase,sum(GStockCount) GStockCount FROM t_Goods as ww inner join t_Storage as tb on tb.GCGoodsGUID = ww.ID where DataStatus = 0 {0} group by ImgBase", where);
            return DbHelperSQL.Query(strSql, DBName).Tables[0];
        }

        /// <summary>
        /// 工作台——未完成商品款式（带图）
        /// </summary>
        /// <param name="wufb"></param>
        /// <param name="count"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBelratorWorkBenchUnfinishedBody(WorkBenchUnfinishedBody wufb, ref int count, int page, int pageSize, string DBName)
        {
            string Where = "";
            // The one parameter wraps MZjm in %, and IsDefault selects the column it is matched
            // against: 0 uses MZjm, 1 MCode, 2 MName and 3 MInputCode. Any other value adds no
            // filter, so both count and page cover all active type-'A' goods.
            SqlParameter[] parms = { new SqlParameter("@MZjm", "%" + wufb.MZjm + "%") };
            if (wufb.IsDefault == 0)
            {
                Where = string.Concat(Where, @" AND ww.MZjm LIKE @MZjm");
            }
            if (wufb.IsDefault == 1)
            {
                Where = string.Concat(Where, @" AND ww.MCode LIKE @MZjm");
            }
            if (wufb.IsDefault == 2)
            {
                Where = string.Concat(Where, @" AND ww.MName LIKE @MZjm");
            }
            if (wufb.IsDefault == 3)
            {
                Where = string.Concat(Where, @" AND ww.MInputCode LIKE @MZjm");
            }
            // The count query uses the same base conditions and the same Where as the page query
            // below, so count matches the full filtered set.
            count = Convert.ToInt32(DbHelperSQL.Query(@"SELECT COUNT(0)
                            From t_Goods ww Left JOIN t_Customer p on p.MasterID=ww.MDefaultBTypeID
                           WHERE ww.Mstatus=0  and  ww.MType='A' and ww.DataStatus=0  " + Where, parms, DBName).Tables[0].Rows[0][0]);
            // This instance is created only to call StringConvert on the column list.
            DbHelperSQL dbhelp = new DbHelperSQL();
            // DefaultPic takes the first picture by DispOrderNo and inserts '_300x300' before the
            // first dot. For example, BigImg "a.jpg" becomes
            // "/Resources/Image/Goods/a_300x300.jpg".
            string[] param = new string[]{
                "ww.MCode"
                ,"ww.MName"
                ,"ww.MZjm"
                ,@" case when  ww.MDesigner='' then '无设计师' when ww.MDesigner is null then '无设计师' when ww.MDesigner is not null then ww.MDesigner end as MDesigner "
                ,"ww.MAddDate"
                ,"ww.MTotalCount as MOrderAmount"
                ,"isnull(ww.MTotalCount,0) as ContrastAmount"
                ,"isnull(ww.MTotalCount,0) as MthisInAmount"
                ,"isnull(ww.MTotalCount,0) as BlankAmount"
                ,@"p.MName as Provider","ww.Id"
                ,@"ww.ID_1 as PictureName"
                ,"p.ID as BTypeGUID"
                , @"isnull(  (select  top 1'/Resources/Image/Goods/'+Stuff(BigImg,(charindex('.',BigImg)),0,'_300x300') from t_picture where masterid=ww.ID and datastatus=0 order by DispOrderNo),@rows ) as DefaultPic", @"ww.MInPriceTax as MInPrice", @"ww.MOutPriceTax as MOutPrice","ww.id"
                    };
            // The StringConvert result is used as the select list in slot {1} of the page query.
            string param1 = dbhelp.StringConvert(param);
            // Rows are numbered by MAddDate descending, then MCode, MName and MZjm. For example,
            // page 2 with pageSize 10 keeps rows 11 to 20 under a TOP 20.
            DataTable dt = DbHelperSQL.Query(string.Format(@"select top {0} * from 
(select ROW_NUMBER() OVER(ORDER BY MAddDate desc,MCode,MName,MZjm) AS ROWNUMBER,{1} From t_Goods ww LEFT JOIN t_Customer p on p.MasterID=ww.MDefaultBTypeID  where ww.Mstatus=0  and ww.MType='A' and ww.DataStatus=0  {4} ) T where ROWNUMBER BETWEEN {2} and {3} order by ROWNUMBER", page * pageSize, param1, page * pageSize - pageSize + 1, page * pageSize, Where), parms, DBName).Tables[0];
            return dt;
        }
    }
}
