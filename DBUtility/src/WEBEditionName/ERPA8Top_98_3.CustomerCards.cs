/*
 * Builds SQL text for catalogue, image and customer-card queries and runs it against the database
 * picked by the "K3SysName" configuration value plus the DBName argument. Caller filters are
 * spliced into the SQL as literals after SqlEscape doubles their single quotes. GetContent and
 * GetCustomerCard page their results with ROW_NUMBER and pass the total back through the ref count
 * argument. GetCustomerCardStat empties and refills the best_advice work table from
 * data_crm_badvice, and GetDetails reads single bills from that table, so its output depends on
 * the last statistics run. TabSetMove and ImageViewShow work on productimage rows directly.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using ConnUtility;
namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil; null comes back as null, which string.Format and string.Concat then
        /// render as empty text.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns one page of image rows for product types whose products pass the filters, and
        /// writes a product row count into count; empty filter arguments add no condition.
        /// </summary>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count,string DBName)
        {
            // Collects " and ..." fragments that follow a where clause ending in
            // (prdt.typeid<>-1), so each starts with a space and all supplied filters must hold
            // together.
            string addWhere = "";


         
                if (!string.IsNullOrEmpty(loginId))
                {
                    // loginId must equal the product column Each exactly, unlike the substring
                    // matches below.
                    addWhere += string.Format(" and prdt.Each='{0}'", SqlEscape(loginId));
                }



                if (!string.IsNullOrEmpty(cusname))
                {
                    // The same escaped cusname fills all three {0} placeholders, so it may appear
                    // anywhere in the type's name, code1 or code2.
                    addWhere += string.Format(" and (typ.name like '%{0}%' or typ.code1 like '%{0}%' or typ.code2 like '%{0}%')", SqlEscape(cusname));
                }


                if (!string.IsNullOrEmpty(nub))
                {
                    // nub is searched as a substring in the product name, site1, norm and barcode
                    // columns.
                    addWhere += string.Format(" and (prdt.name like '%{0}%' or prdt.site1 like '%{0}%' or prdt.norm like '%{0}%' or prdt.barcode like '%{0}%')", SqlEscape(nub));
                }



           

            // Unions the isstop=0 products of k3w and k3wb with select *, so both product tables
            // need matching column lists; unit and protype are joined from k3w only.
            string strWhere = "select count(*) from  (select * from k3w.dbo.product where isstop=0 union all select * from k3wb.dbo.product where isstop=0 ) as prdt  left join k3w.dbo.unit   on prdt.unitid = unit.unitid  left join k3w.dbo.protype as typ on prdt.typeid =typ.typeid    where   (prdt.typeid<>-1) " + addWhere;



            DataTable dt = ToSqlDB.ERPToSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), strWhere).Tables[0];
            // The count query returns a single cell; the value counts filtered product rows, not
            // the image rows the page query below returns.
            count = Convert.ToInt32(dt.Rows[0][0].ToString());


            // Numbers images from both productimage tables by typeid then Sortnum, then left-joins
            // distinct barcode/typeid/unitname rows that pass the same filters. Each matching
            // product combination for a typeid repeats the image row, and an image with no match
            // gets 0 for barcode and Unit. {0} is pageSize and {1} is page, so page 3 with size 20
            // keeps RowNumber 41 to 60. The other columns are constants.
            string strSql = string.Format(@"select * from (
			Select ROW_NUMBER() OVER(ORDER BY mp.typeid, mp.Sortnum) as RowNumber, mp.id as Num,'' as IID,mp.norm as Norm,'' as imgurl,'' as PosName, '' as stock,isnull(pp.barcode,0) as barcode, '' as Price,isnull(pp.unitname,0) as Unit,0 as OIsNull ,0 as OPrice    FROM ( 
			select  pt.*,pp.ID as ppid,pp.typename as pptype from k3w.dbo.productimage as pt inner join  k3w.dbo.productimagetype as pp  on pt.typeid = pp.id  union All  
			select  pt.* ,pp.ID as ppid ,pp.typename as pptype from k3wb.dbo.productimage as pt inner join  k3wb.dbo.productimagetype as pp  on pt.typeid = pp.id  
			) as mp left join (select distinct prdt.barcode,prdt.typeid,unit.unitname from (select * from k3w.dbo.product where isstop=0 union all select * from k3wb.dbo.product where isstop=0 ) as prdt  left join k3w.dbo.unit   on prdt.unitid = unit.unitid  left join k3w.dbo.protype as typ on prdt.typeid =typ.typeid  
			where (prdt.typeid<>-1) {2}  ) as pp on  pp.typeid =mp.typeid 
) as t where RowNumber between ({1}-1)*{0}+1 and {1}*{0} order by RowNumber", pageSize, page, addWhere);

            // Uses the same database as the count query; a page past the last row gives an empty
            // table.
            return ToSqlDB.ERPToSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), strSql).Tables[0];



        }


        /// <summary>
        /// Returns one page of customer-card rows, filtered by bill type, operator and date range,
        /// and writes the size of the whole filtered set into count.
        /// </summary>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count,string DBName)
        {
            DataTable dt = new DataTable();

            // strSql holds only a filter fragment, inserted at {0} after "where 1=1" in PageCTE;
            // the first fragment has no leading space, but the template puts a space before {0}.
            string strSql = "";

            if (!string.IsNullOrEmpty(btypeid))
            {
                strSql += "and Bdetail.Bid ='" + SqlEscape(btypeid) + "'";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                strSql += " and Bdetail.billround='" + SqlEscape(loginid) + "'";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                // Dates are compared as text against BillDate, which is formatted with style 120
                // (yyyy-mm-dd hh:mi:ss), so the order follows time only when begindate uses that
                // same form; a missing BillDate is replaced by getdate().
                strSql += " and isnull(Bdetail.BillDate,getdate())>='" + SqlEscape(begindate) + "'";
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                // enddate is exclusive: only rows strictly before it are kept.
                strSql += " and isnull( Bdetail.BillDate,getdate())<'" + SqlEscape(enddate) + "'";
            }

          

            // The context is created before the try block, and the finally block hands it back to
            // the pool.
            DbContext db = ToSqlDB.WebDB(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName));
            // In Bdetail, the fullname and socialnumber applies cut a type id out of
            // Protype.ParentTypeId. They find the three-character marker CHAR(2)+level+CHAR(2),
            // for levels 1 and 5, and take the digits up to the next CHAR(2), so a path holding
            // CHAR(2)1CHAR(2)12CHAR(2) yields TypeId 12. The level-5 thename is exposed as BoInfo.
            // thenames is FullName only when btype.Thename starts with "1,".
            try
            {
                // BDATE left-joins each bill to one row per date column of data_crm_badvice. When
                // no row matches, the date becomes 364 days before now; a matching 开业投资金额 row with
                // no date becomes 365 days. PageCTE joins BDATE back once per BType, mostly on
                // FullName, and several joins chain through the previous one. A FullName with
                // several matches multiplies output rows, and once a chain link finds nothing the
                // later columns stay null. {1} and {2} are (page - 1) * pageSize + 1 and page *
                // pageSize.
                string sql = string.Format(@"with Bdetail as (
--基础单据查询
SELECT  CONVERT(varchar(20),a.H_TA_D_QQQX_Date,120)as BillDate, --单据日期
         fullname.BInfo, socialnumber.BInfo as BoInfo,(case when a.H_TA_K_BHA='True' then '已审核' else '制单' end) as bis,(case when a.H_TA_K_QQQXZFBC='True' then '已制单' end) as biz,(case when a.H_TA_K_QQQXJH='True' then '已完成' end) as biw, --活动充值 正式备次数 ,增送 加后费
         convert(varchar(20),btype.fullname)as FullName ,--供应商名称
         btype1.Bid,  fullname.type, btype.BillNumber,btype.piaoju_temp_name,btype.piaoju_createperson_name,btype.piaoju_createdate,btype.piaoju_update_time,btype.piaoju_update_person_name, btype1.initarrears, btype1.initadvance,btype1.amount,---初始有消费、初始有结余, 发展金额
         a.billround,a.billperson ,--,经办信息
         btype1.initdeposits,btype1.preferential,btype1.workingmoney,btype1.pretao,btype1.prebao,--初始押金、优惠、充值、体次数、包次数
         btype1.integral,btype1.basictao,btype1.basicbao,
         poffer1.Contact as shouchaf,btype1.Contact as Booksborrows   --区区提供开发费，奖励联络人 银行账户
         ,cast(btype2.thenames as varchar(4000)) as thenames
           FROM  k3w.dbo.btype   as btype
          left outer join   k3w.dbo.btype1 as btype1 on btype.BillNumber=btype1.btypemain   left outer join k3w.dbo.poffer as poffer1  on btype.BillNumber=poffer1.BillNumber
          left outer join k3wb.dbo.XXTA as a on a.BillNumber = btype.t_Number

          outer apply(select top 1  c.thename as cbinfo from  k3w.dbo.btype as b LEFT OUTER JOIN k3w.dbo.Protype AS a ON b.pType=a.TypeId  LEFT OUTER JOIN k3w.dbo.Protype AS c ON c.TypeId=convert(int,substring(a.ParentTypeId,charindex(CHAR(2)+CAST(1 as varchar(4))+CHAR(2),a.ParentTypeId,1)+3,charindex(CHAR(2),a.ParentTypeId,charindex(CHAR(2)+CAST(1 as varchar(4))+CHAR(2),a.ParentTypeId,1)+3)-charindex(CHAR(2)+CAST(1 as varchar(4))+CHAR(2),a.ParentTypeId,1)-3)) and convert(int,substring(isnull(a.ParentTypeId,0),1,charindex(CHAR(2),isnull(a.ParentTypeId,0),2)-2))=0
         where  b.BillNumber =btype.BillNumber)  as fullname --部门名称

          outer apply(select top 1  c.thename as BInfo from  k3w.dbo.btype as b LEFT OUTER JOIN k3w.dbo.Protype AS a ON b.pType=a.TypeId  LEFT OUTER JOIN k3w.dbo.Protype AS c ON c.TypeId=convert(int,substring(a.ParentTypeId,charindex(CHAR(2)+CAST(5 as varchar(4))+CHAR(2),a.ParentTypeId,1)+3,charindex(CHAR(2),a.ParentTypeId,charindex(CHAR(2)+CAST(5 as varchar(4))+CHAR(2),a.ParentTypeId,1)+3)-charindex(CHAR(2)+CAST(5 as varchar(4))+CHAR(2),a.ParentTypeId,1)-3))
         where  b.BillNumber =btype.BillNumber)  as socialnumber --所属区域

            outer apply(select (case when substring(Thename,1,2)='1,' then FullName else '' end)as thenames  from  k3w.dbo.btype where BillNumber=btype.BillNumber) btype2

           ),   

 --单据几表
BDATE as (
select CONVERT(varchar(20),isnull(dis.BillDate,(case when BType='开业投资金额' then  DATEADD(day,-365,getdate())  ELSE DATEADD(day,-364,getdate()) end)),120)as BillDate,BType,a.FullName,a.BillNumber  from Bdetail a
left outer join  (
--真实入账
select 销售日期 as BillDate,'营业额增加' as BType, FullName,BillNumber from data_crm_badvice where  [FullName]  like 'IN-%' --状态入账
union ALL

--本次状态
select [首次入账日期] as BillDate,'首次入账' as BType, FullName,BillNumber  from data_crm_badvice--本次状态
union ALL
select [最近入账日期]  as BillDate,'最后一次入账' as BType, FullName,BillNumber     from data_crm_badvice--本次状态
union ALL
select [最近算账日期] as BillDate,'最近算账' as BType, FullName,BillNumber   from data_crm_badvice--本次状态
union ALL

--服务统计情况
select [开发日期] as BillDate,'开业投资金额' as BType, FullName,BillNumber   from data_crm_badvice --服务统计情况

union ALL
select [终止附属服务日] as BillDate,'有效期限' as BType, FullName,BillNumber   from data_crm_badvice --服务统计情况

union ALL
select [续费日] as BillDate,'续费日' as BType, FullName,BillNumber  from data_crm_badvice --服务统计情况    

union ALL
select [再指定服务期日] as BillDate,'再指定服务期日' as BType, FullName,BillNumber   from data_crm_badvice --服务统计情况

union ALL
select [二次送桶日] as BillDate,'二次送桶日' as BType, FullName,BillNumber  from data_crm_badvice --服务统计情况

union ALL
--其他情况
 select [网站关闭日] as BillDate,'网站关闭' as BType, FullName,BillNumber   from data_crm_badvice--其他情况
union all  
 select [资格审查] as BillDate, '审查资格' as BType,  FullName,BillNumber  from data_crm_badvice--其他情况
union All    
 select [调整示范日期] as BillDate,'调整示范' as BType, FullName,BillNumber  from data_crm_badvice--其他情况  
union All     
 select [方案变更日期] as BillDate,'方案变更' as BType, FullName,BillNumber   from data_crm_badvice--其他情况 
union All    
select [行政事务] as BillDate,'行政事务' as BType,FullName,BillNumber  from data_crm_badvice--其他情况 

union all
select [无入账支付] as BillDate, '无入账支付' as BType, FullName,BillNumber  from data_crm_badvice a
where  a.[FullName] not  like 'IN-%'

)
as dis on a.BillNumber =  dis.BillNumber  ),

PageCTE as (
select  FullName,BInfo as ProvinceInfo,BoInfo,bis,biz,biw,
stbi.projectname ,stbi.changebilltime,stbi.changetime,
 BillNumber,piaoju_temp_name,piaoju_createperson_name,CONVERT(varchar(30),piaoju_createdate,23)as  piaoju_createdate,piaoju_update_person_name,CONVERT(varchar(30),piaoju_update_time,23)as piaoju_update_time,  --单据编号 制单人 制单日期  修改人 修改日期
 isnull(initarrears,0)as initarrears, --初始消费
 isnull(initadvance,0 )as initadvance ,--初始结余
 (case when biz='已完成' and bis='已审核' then  amount else 0 end)as amount,
 isnull(initdeposits,0) as initdeposits,isnull(preferential,0)preferential,isnull(workingmoney,0)workingmoney,isnull(pretao,0)pretao,isnull(prebao,0)prebao,
isnull(integral,0)as integral,--积分
isnull(basictao,0)basictao,isnull(basicbao,0)basicbao,  

[首次入账日期],[最近入账日期],[最近算账日期],[最终算账日期],[首次申请日期]    ,convert(varchar(20),KFD.[开发日期],120)as[开发日期],convert(varchar(20),ZZD.[终止附属服务日],120)as[终止附属服务日],convert(varchar(20),[续费日],120)as[续费日],convert(varchar(20),[再指定服务期日],120)as[再指定服务期日],convert(varchar(20),[二次送桶日],120)as [二次送桶日],

convert(varchar(20),XZD.[行政事务],120)as [行政事务],[再指定套餐],convert(varchar(20),FAD.[方案变更日期],120)as[方案变更日期],convert(varchar(20),[调整示范日期],120)as[调整示范日期],[资格审查],[资格签发方],[网站关闭日],[备注查询],[联络人],[联络电话],[法人],[网址],[店名],[负责人],[营业地域区分],[经营方票据名],shouchaf as lianluo,Booksborrows as bank,thenames,
ROW_NUMBER() OVER(ORDER BY Bdetail.BillDate DESC) AS RowNumber

from  Bdetail

left outer join (select BillDate as [首次入账日期],   FullName,BillNumber from BDATE where BType='首次入账') INfrits on Bdetail.BillNumber =  INfrits.BillNumber

left outer join (select BillDate as [最近入账日期],   FullName from BDATE where BType='最后一次入账') INlasts on INlasts.FullName = Bdetail.FullName

left outer join (select BillDate as [最近算账日期],   FullName from BDATE where BType='最近算账') SUslast on SUslast.FullName =Bdetail.FullName

left outer join (select BillDate as [最终算账日期],   FullName,BillNumber from BDATE where BType='算账') SUlast on SUlast.BillNumber =  Bdetail.BillNumber
left outer join ( select BillDate as [首次申请日期],   FullName,BillNumber from BDATE where BType='首次申请')FSAd on FSAd.FullName =  BDetail.FullName
left outer join (select BillDate as [开发日期],   FullName from BDATE where BType='开业投资金额' or BType='调整示范') KFD on KFD.FullName = Bdetail.FullName
left outer join (select BillDate as [终止附属服务日],   FullName from BDATE where BType='有效期限') ZZD on ZZD.FullName =  Bdetail.FullName
left outer join (select BillDate as [续费日],  FullName from BDATE where BType='续费日') XF on XF.FullName = Bdetail.FullName

left outer join (select  商品名称 as [再指定套餐],  FullName from data_tb_個案実績 where  [商品名称] like '再指定%' ) ZZDs on ZZDs.FullName=ZZD.FullName

left outer join (select BillDate as [再指定服务期日],   FullName from BDATE where BType='再指定服务期日') ZZDR on ZZDR.FullName = ZZD.FullName

left outer join (select BillDate as [二次送桶日],   FullName from BDATE where BType='二次送桶日') ECSTD on ECSTD.FullName =   Bdetail.FullName or ECSTd.FullName=ZZDR.FullName

left outer join (select BillDate as [网站关闭日],  FullName from BDATE where BType='网站关闭') WZGbi on WZGbi.FullName = ECSTD.FullName

left outer join (select BillDate as [行政事务], FullName from BDATE where BType='行政事务') XZD on XZD.FullName = ECSTD.FullName or XZD.FullName=WZGbi.FullName

left outer join (select BillDate as [方案变更日期],  FullName from BDATE where BType='方案变更') FAd on FAD.FullName =  XZD.FullName

left outer join (select BillDate as [调整示范日期],  FullName from BDATE where BType='调整示范') SFd on SFd.FullName =  KFD.FullName

left outer join (select BillDate as [资格审查],   FullName from BDATE where BType='审查资格') SCd on SCd.FullName = Bdetail.FullName

left outer join (select FullName as [资格签发方],   FullName from BDATE where BType='审查资格') SCqf on SCqf.FullName = Bdetail.FullName

left outer join ( select  [備考] as [备注查询],  FullName from data_crm_badvice)chas on chas.FullName=SCqf.FullName
left outer join ( select  [联络人1] as [联络人],  FullName from data_crm_badvice) cs on cs.FullName =chas.FullName
left outer join ( select  [電話1] as [联络电话],  FullName from data_crm_badvice) dh on dh.FullName = cs.FullName
left outer join (select  [法人] as [法人],  FullName from data_crm_badvice) fir on fir.FullName =  dh.FullName
left outer join ( select  [URL] as [网址],  FullName from data_crm_badvice) wzi on wzi.FullName = fir.FullName
left outer join ( select  [店名] as [店名],  FullName from data_crm_badvice) dm on dm.FullName = wzi.FullName
left outer join ( select  [責任者] as [负责人],  FullName from data_crm_badvice) zr on zr.FullName = dm.FullName
left outer join ( select  [営業地域区分] as [营业地域区分],  FullName from data_crm_badvice) yy on yy.FullName = zr.FullName
left outer join ( select  [経営方票据名] as [经营方票据名],  FullName from data_crm_badvice) jy on jy.FullName = yy.FullName


left outer join (select stb.FullName as  projectname,subkt.changebilltime,subkt.changetime,subkt.BillNumber as[变更查询],subkt.initarrears as 变更申请初始有消费, subkt.initadvance as 变更申请初始有结余,subkt.amount as 变更申请发展金额,subkt.initdeposits 变更申请初始押金,
subkt.preferential 变更申请优惠,subkt.workingmoney 变更申请充值,subkt.pretao 变更申请体,subkt.prebao 变更申请包,subkt.integral 变更申请积分,subkt.BillNumber,subkt.basictao 变更申请基本体,	subkt.basicbao 变更申请基本包

from k3w.dbo.btype as stb left outer join (select BillNumber,[btypemain],[btypeid],[initarrears] ,[initadvance],[amount],[initdeposits],[preferential],[workingmoney],[btypename],[pretao],[prebao],[integral],basictao,	basicbao  from k3w.dbo.btype1 ) as subkt on subkt.btypemain =stb.BillNumber  where (stb.ptype=0)  )as stbi on stbi.BillNumber =Bdetail.BillNumber

where 1=1 {0}
)
SELECT * INTO #PageTemp FROM PageCTE

SELECT *
FROM #PageTemp
WHERE RowNumber BETWEEN {1} AND {2}
ORDER BY RowNumber ASC

SELECT count(*) FROM #PageTemp

DROP TABLE #PageTemp
", strSql, (page - 1) * pageSize + 1, page * pageSize);




                // The batch copies PageCTE into #PageTemp, returns the page slice, then the row
                // count of #PageTemp, then drops the temp table, so both result sets come from the
                // same rows.
                DataTable[] dataTable = null;
               
                    dataTable = ToSqlDB.RunProcedure(db, sql, null, null, null, CommandType.Text);



                    // When any table comes back, the first is the page and the second holds the
                    // single count; with none, dt stays an empty DataTable and count keeps the
                    // caller's value.
                    if (dataTable.Count() > 0)
                    {
                        dt = dataTable[0];

                        // For example, page 2 with pageSize 50 keeps RowNumber 51 to 100, while
                        // count holds the total of the whole filtered set.
                        count = Convert.ToInt32(dataTable[1].Rows[0][0].ToString());
                    }
                

            }
            finally
            {
                // Runs whether or not the batch throws; there is no catch, so exceptions still
                // reach the caller after the context is pooled.
                if (db != null)
                    ToSqlDB.PoolDataBase(db);
            }



            return dt;


        }


        /// <summary>
        /// contion is inserted as written after "where 1=1", so it must be empty or begin with "
        /// and ...". dtTitle receives the header rows, and the return value holds the statistics
        /// rows.
        /// </summary>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle,string DBName)
        {
            StringBuilder str = new StringBuilder();


            string sum = "";

            string sqlstr = "best_advice";


            // A result of "0" from TableSchema is taken to mean best_advice does not exist in this
            // database.
            sum = ToSqlDB.TableSchema(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), sqlstr, 0);



            if (sum == "0")
            {
                str = new StringBuilder();

                // select into with 1=0 copies data_crm_badvice's columns into a new empty table,
                // so the later insert with select * lines up column for column.
                str.Append("select * into best_advice from data_crm_badvice where 1=0 ");

                ToSqlDB.ExecuteSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), str.ToString());
            }

            str = new StringBuilder();

            // The five deletes run as one batch; each appended string ends in a space, which keeps
            // the statements apart. best_advice must be cleared before the refill below, or rows
            // would pile up across runs.
            str.Append("delete from best_advice ");
            str.Append("delete from advice ");
            str.Append("delete from unpaidadvice ");
            str.Append("delete from nottimelyadvice ");
            str.Append("delete from totalbono ");

            ToSqlDB.ExecuteSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), str.ToString());

            // Refills best_advice from the current data_crm_badvice rows that pass contion;
            // GetDetails later reads from this table.
            string filterSql = "insert into best_advice select * from data_crm_badvice where 1=1 " + contion;

            ToSqlDB.ExecuteSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), filterSql);

            // Seven title rows keyed by Cx 1 to 7. Most columns hold filler constants 1 or -1, and
            // each row carries its real figure in one or two columns: row 4, for instance, gives
            // opened rows (开通>0) and their distinct FullName count. Rows 6 and 7 read totalbono.
            string titleSql = @"	Select 1 as Cx,'条件筛选(业种类)：' as 业种,1 as 业种1,1 as 已开通,1 as 已开通,-1 as 客户数, 1 as [本月到期],1 as [本月会账件数],0 as [占比%] from (select * from best_advice) a 
								Union select 2 as Cx,'条件:记录条数：' as 业种,isnull(count(*),0) as 业种1 ,1 as 已开通,1 as 已开通,-1 as 客户数, 1 as [本月到期],1 as [本月会账件数],0 as [占比%] from (select * from best_advice) a 
								Union select 3 as Cx,'条件:开通记录条数' as 业种,isnull(count(*),0) as 业种1,isnull(count(*),0) 已开通,1 as 已开通, 1 as 客户数,1 as [本月到期],1 as [本月会账件数],0 as [占比%] from (select * from best_advice) a Where 开通>0 
								union select 4 as Cx,'条件:开通客户记录条数' as 业种, 1 as 业种1,1 as 已开通,count(*) as 已开通, count(distinct FullName) as 客户数, 1 as [本月到期],1 as [本月会账件数],0 as [占比%] from (select * from best_advice) a Where 开通>0 
								union select 5 as Cx,'条件:本月到期记录条数：' as 业种,isnull(count(*),0) as 业种1 ,1 as 已开通,1 as 已开通,-1 as 客户数,isnull(sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end),0) as [本月到期],1 as [本月会账件数],0 as [占比%] from (select * from best_advice) a Where 开通>0 
								union select 6 as Cx,'条件:本月会账件数(人)：' as 业种, count(a.FullName) as 业种1 ,1 as 已开通,1 as 已开通,-1 as 客户数, 1 as [本月到期],-1 as [本月会账件数],0 as [占比%] from (select * from totalbono) a 
								union select 7 as Cx,'条件:本月会账件数(张)：' as 业种,isnull(sum(iWSales),0) as 业种1, 1 as 已开通,1 as 已开通,-1 as 客户数, 1 as [本月到期],-1 as [本月会账件数],0 as [占比%] from (select * from totalbono) a  
							";

            // Replaces whatever table the caller passed in dtTitle.
            dtTitle = ToSqlDB.ERPToSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), titleSql).Tables[0];

            str = new StringBuilder();

            // Rows Cx 1 to 18 form one UNION statement spread over several Append calls. Column
            // names come from the first select, so the fourth column is named [占比%] even where
            // later rows put 统计数值2 values there. Rows 3 to 12 count best_advice rows whose stat
            // text contains a given digit.
            str.Append(@"		select 1 as Cx,'条件筛选记录数：' as 业种,count(*) as 统计数值1,'' as [占比%],'' as 统计数值3	 from (select * from best_advice) a
									union Select 2 as Cx,'开通条件' as 业种,'当前' as 统计数值1,'本月新增' as 统计数值2  ,'本月到期' as 统计数值3
									union select 3 as Cx,'1.网上申请' as 业种,sum(case when CHARINDEX('0',stat)>0  then 1 else 0 end) as 统计数值1, sum(case when Month(申请日时)=Month(getdate()) then 1 else 0 end)  as 统计数值2 ,sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end)  as 统计数值3 from (select * from best_advice) a
");
            str.Append(@"									union select 4 as Cx,'2.资格确认' as  业种,sum(case when CHARINDEX('1',stat)>0  then 1 else 0 end)  as 统计数值1, sum(case when Month(申请日时)=Month(getdate()) then 1 else 0 end)  as 统计数值2 ,sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end)  as 统计数值3 from (select * from best_advice) a
									union select 5 as Cx,'3.商业部店舗登陆' as 业种,sum(case when CHARINDEX('2',stat)>0  then 1 else 0 end)  as 统计数值1, sum(case when Month(申请日时)=Month(getdate()) then 1 else 0 end)  as 统计数值2 ,sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end)  as 统计数值3 from (select * from best_advice) a
									union select 6 as Cx,'4.开通' as 业种,sum(case when CHARINDEX('7',stat)>0  then 1 else 0 end)  as 统计数值1, sum(case when Month(申请日时)=Month(getdate()) then 1 else 0 end)  as 统计数值2,sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end)  as 统计数值3 from (select * from best_advice) a
");
            // CHARINDEX looks for the digit anywhere in stat. A stat of "457" therefore counts in
            // row 6 ('7'), row 7 ('4'), row 8 ('5') and row 10 ('7'). The month columns compare
            // Month() of a date with the current month.
            str.Append(@"									union select 7 as Cx,'[有效开通记录数]' as 业种,sum(case when CHARINDEX('4',stat)>0 then 1 else 0 end ) as 统计数值1, sum(case when Month(申请日时)=Month(getdate()) then 1 else 0 end)  as 统计数值2  ,sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end)  as 统计数值3 from (select * from best_advice) a
									union select 8 as Cx,'[三个月内开通记录数]' as 业种,sum(case when CHARINDEX('5',stat)>0 then 1 else 0 end )  as 统计数值1, sum(case when Month(申请日时)=Month(getdate()) then 1 else 0 end)  as 统计数值2,sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end)  as 统计数值3 from (select * from best_advice) a
									union select 9 as Cx,'[开通后69天记录数]' as 业种,sum(case when CHARINDEX('6',stat)>0 then 1 else 0 end ) as 统计数值1, sum(case when Month(申请日时)=Month(getdate()) then 1 else 0 end)  as 统计数值2 ,sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end)  as 统计数值3 from (select * from best_advice) a
");
            // Row 11 halves an integer sum, so the remainder is dropped: 5 matching rows give 2.
            str.Append(@"									union select 10 as Cx,'[开通后启用商家记录数(开通277天以内)]' as 业种,sum(case when CHARINDEX('7',stat)>0 then 1 else 0 end )  as 统计数值1, sum(case when Month(申请日时)=Month(getdate()) then 1 else 0 end)  as 统计数值2 ,sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end)  as 统计数值3 from (select * from best_advice) a
									union select 11 as Cx,'[停用开通后69天以内结清的开通期间数]' as 业种,(sum(case when CHARINDEX('8',stat)>0 then 1 else 0 end )/2)  as 统计数值1, 0  as 统计数值2  ,0 as 统计数值3 from (select * from best_advice) a
									union select 12 as Cx,'[公差分]' AS 业种 ,sum(case when CHARINDEX('3',stat)>0 then 1 else 0 end ) as 统计数值1, sum(case when Month(终止附属服务日)=Month(getdate()) then 1 else 0 end)  as 统计数值2 ,0 as 统计数值3 from (select * from best_advice) a
");
            // Rows 13 to 15 read advice rows with non-null carrymoney. COUNT over a CASE that
            // yields null otherwise counts only 'IN' rows, then only 'OUT' rows. Row 15 sums a
            // flag set for countries 'JPN' or should '外国'.
            str.Append(@"									union select 13 as Cx,'[入账次数]' as 业种,isnull(count(case when a.typeBill='IN' then 1 else null end),0) as 统计数值1, 0 as 统计数值2 ,0 as 统计数值3 from (select * from advice where carrymoney is not null) a
									union select 14 as Cx,'[入账后改算次数]' as 业种,isnull(count(case when a.typeBill='OUT' then 1 else null end),0) as 统计数值1,0 as 统计数值2 ,0 as 统计数值3 from (select * from advice where carrymoney is not null) a
									union select 15 as Cx,'[国外张数]' as 业种,isnull(sum(cout),0) as 统计数值1,0 as 统计数值2,0 as 统计数值3 from ( Select case when a.countries='JPN' then 1 when a.should='外国' then 1 else 0 end as cout from (select * from advice where carrymoney is not null) a) a
");
            // Rows 16 and 17 count every row of unpaidadvice and nottimelyadvice; row 18 carries
            // the current time and its week number from datepart(ww).
            str.Append(@"									Union select 16 as Cx,'存在令状支付记录数' as 业种,isnull(count(*),0) as 统计数值1,0 as 统计数值2,0 as 统计数值3 from unpaidadvice  a
									union select 17 as Cx,'存在拖欠支付记录数' as 业种,isnull(count(*),0) as 统计数值1,0 as 统计数值2,0 as 统计数值3 from nottimelyadvice  a
									union select 18 as Cx,'条件筛选记录数：' AS 业种,'本月到期' as 统计数值1, (getdate()) as 统计数值2,datepart(ww,(getdate()) ) as 统计数值3

");

            return ToSqlDB.ERPToSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), str.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns the best_advice rows for one BillNumber, so the result depends on the filter
        /// used by the last GetCustomerCardStat run; with no match or no tables, the result is an
        /// empty DataTable.
        /// </summary>
        public override DataTable GetDetails(string billnumberid, string DBName)
        {
            // This placeholder array is replaced by the array RunProcedure returns.
            DataTable[] dataTable = ((new DataTable[1]));


            DataTable dataTable1 = new DataTable();


            DbContext db = ToSqlDB.WebDB(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName));

            try
            {
                string sql = string.Format(@"select AA.* from [best_advice] AA where AA.BillNumber = '{0}'"
                    , SqlEscape(billnumberid));

                dataTable = ToSqlDB.RunProcedure(db, sql, null, null, null, CommandType.Text);



                // Only the first returned table is used.
                if (dataTable.Count() > 0)
                {
                    dataTable1 = dataTable[0];
                }

            }
            finally
            {
                if (db != null)
                    ToSqlDB.PoolDataBase(db);
            }

            return dataTable1;


        }



        /// <summary>
        /// The command text is only the name SQLIDKListVisible, so the result depends on what that
        /// name resolves to in the database chosen by DBName.
        /// </summary>
        public override DataTable GetTableSet(string DBName)
        {
            string sql = "SQLIDKListVisible";

            return ToSqlDB.ERPToSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), sql).Tables[0];
        }



        /// <summary>
        /// Same as GetTableSet, but with the name SQLIDKListAll.
        /// </summary>
        public override DataTable GetTableSetAll(string DbName)
        {
            string sql = "SQLIDKListAll";

            return ToSqlDB.ERPToSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DbName), sql).Tables[0];
        }



        /// <summary>
        /// Sets Num's Sortnum to Sort-1 and Numon's to Sorton+1. For neighbours with Sort 5 and
        /// Sorton 4, the rows get 4 and 5 and trade places in GetContent's ORDER BY typeid,
        /// Sortnum. If any argument is empty, it returns false without touching the database.
        /// </summary>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // int.Parse throws FormatException on non-numeric Sort or Sorton before any SQL is
                // sent; both updates then go out as one batch.
                string sql = string.Format("update productimage set Sortnum ={0} where id = '{1}'   ", int.Parse(Sort) - 1, SqlEscape(Num));
                sql = sql + string.Format("update productimage set Sortnum ={0} where id = '{1}'   ", int.Parse(Sorton) + 1, SqlEscape(Numon));

                // Returns true when the count reported for the batch is above zero, so one updated
                // row out of two still counts as success.
                return ToSqlDB.WebExecuteNonQuery(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), sql) > 0;
            }

            else
            {
                return false;
            }
        }


        /// <summary>
        /// Returns the productimage row for Billid, with Price and Unit chosen by comparing the
        /// row's StartTime/EndTime window with today.
        /// </summary>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string typeStrWhere = string.Empty;

            // The type filter follows the closing quote of the id literal, so it narrows the
            // lookup that sets @t_id; if nothing matches, @t_id stays null and the final selects
            // return no rows.
            if (!string.IsNullOrEmpty(typeName))
            {
                typeStrWhere = " and typename='" + SqlEscape(typeName) + "'";
            }

            // The five parts are concatenated in order: variable declarations and the start of the
            // id lookup, the escaped id, its closing quote, the optional type filter, and the rest
            // of the script.
            string[] str = new string[5];
            str[0] = @"declare @t_id varchar(30)
declare @t_price varchar(30)
declare @t_date1 varchar(30)
declare @t_date2 varchar(30)
declare @t_Price1 varchar(30)
declare @t_peroid varchar(30)
declare @t_numberCount int
declare @t_numberString varchar(30)
declare @v_length int
declare @v_length1 int
declare @t_Array1 varchar(30) 
set @t_date1 = GETDATE()
select @t_id = id from productimage where id='";
            str[1] = SqlEscape(Billid);
            str[2] = "'";
            str[3] = typeStrWhere;
            // @t_price is the Price of a row with no StartTime/EndTime and is set to 0 when that
            // Price is empty text. The next select takes Price, StartTime and SkillMonth when
            // today lies inside the window. If that started by today, a loop walks @t_price until
            // a non-digit: "12.5" stops at position 3, leaving @t_numberString '.' and @t_Array1
            // '5'. Otherwise the last select keeps rows with StartTime today or later and EndTime
            // today or earlier.
            str[4] = @"
select @t_price =isnull( Price,0) from productimage where id=@t_id
and ISNULL(sTartTime,0)=0 And ISNULL(EndTime,0)=0
if len(@t_price)=0
BEGIN
	set @t_price =0
END

select 
	@t_date2 =sTartTime
	,@t_Price1 =Price
	,@t_peroid=SkillMonth
from productimage where id=@t_id
and DateDiff(day, StartTime, getdate())>=0
and DateDiff(day, getdate(), EndTime)>=0 

if len(@t_Price1)>0 and (len(@t_date2)>0 
	and DateDiff(day, @t_date2, getdate())>=0)
BEGIN	
	SET @t_numberCount = 1
	SET @v_length = @t_numberCount

	WHILE(@v_length <= len(@t_price)) 
	BEGIN
		select @t_numberString = substring(@t_price,@v_length,1)
		select @v_length1 = @v_length+1
		select @t_Array1 = substring(@t_price,@v_length1,len(@t_price)-@v_length)

		if(patindex('%[0-9]%',@t_numberString)<=0)
		BEGIN	
           break;
		END
		SET @v_length=@v_length+1
	END
	
	SET @v_length = 1

	if CONVERT(datetime, @t_date1, 120) >= CONVERT(datetime, @t_date2, 120) 
	BEGIN
		select ProductName as productdetail,productimage.num as coding,name as imgurl,img as Imagename,img as barcode, isnull(@t_peroid,0) as Unit, isnull(@t_Price1,0) as Price,name as Imgsmall,stock from productimage
		where id=@t_id
		and DateDiff(day, StartTime, @t_date1)>=0 
	   and DateDiff(day, @t_date1, EndTime)>=0 
	END	
	ELSE
		select ProductName as productdetail,productimage.num as coding,name as imgurl,img as Imagename,img as barcode, isnull(@t_Array1,0) as Unit, isnull(@t_numberString,0) as Price,name as Imgsmall,stock from productimage
		where id =@t_id
END
ELSE
 select ProductName as productdetail,productimage.num as coding,name as imgurl,img as Imagename,img as barcode, isnull(@t_peroid,0) as Unit, isnull(@t_Price1,0) as Price,name as Imgsmall,stock from productimage
where id=@t_id
and DateDiff(day, @t_date1, StartTime)>=0 
 and DateDiff(day, @t_date1, EndTime)<=0 
";

            string sql = string.Concat(str);


            // Each path of the script ends in a single select, and its result is the table
            // returned here.
            return ToSqlDB.ERPToSql(ConnUtility.ADOTControl.WebDB(ConnUtility.ConfigHelper.GetConfigString("K3SysName"),DBName), sql).Tables[0];
        }
    }
}
