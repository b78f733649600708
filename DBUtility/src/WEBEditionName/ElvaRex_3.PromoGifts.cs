using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Model;
using System.Data;
using System.Web;
using DBUtility;
using Newtonsoft.Json;
using System.Data.SqlTypes;
using System.Security.Cryptography;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 按源单生成明细记录
        /// </summary>
        /// <param name="BillNumberID">源单uuid</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public int InsertPtype(string BillNumberID, string DBName)
        {
            // saleitemid and DetailList are cleared for each product, so a product with no
            // matching template row gets empty values.
            string psptypeID = string.Empty;//产品ID
            string saleitemid = string.Empty;
            string DetailList = string.Empty;
            // Rows with PBillLabelType '1' and PTypename '0' pick the first branch; if there are
            // none, the cost-copy branch runs instead.
            string strsql = " select * from TABLEA where PBillLabelType = '1' and PTypename = '0' and BillNumberID = '" + SqlText(BillNumberID) + "' ";
            DataTable dtPype = SqlConHelper.CfDataTable(SqlConHelper.GetCon(DBName), strsql);
            if (dtPype.Rows.Count > 0)
            {
                for (int I = 0; I < dtPype.Rows.Count; I += 1)
                {
                    psptypeID = dtPype.Rows[I]["PProductID"].ToString();
                    // Only the first matching template row is read; its SaleItemType and Details
                    // are copied into the new record.
                    string strsql1 = " select * from corp_ptypeSaleItem where ProductID = '" + SqlText(psptypeID) + "' and SaleItem = '采购confFaliCharge' ";
                    DataTable dt = SqlConHelper.CfDataTable(SqlConHelper.GetCon(DBName), strsql1);
                    saleitemid = string.Empty;
                    DetailList = string.Empty;
                    if (dt.Rows.Count > 0)
                    {
                        saleitemid = dt.Rows[0]["SaleItemType"].ToString();
                        DetailList = dt.Rows[0]["Details"].ToString();//详情
                    }
                    // doc holds the batch built so far, so each pass appends one more insert; the
                    // final batch is this select followed by one insert per row.
                    string doc = strsql;
                    string strsql0 = ";insert into corp_ptypeSaleItem(BillNumberID,SaleItem,SaleItemType,Details,TermOfValidity,ProductID,ProductName,InputDate) " +
                                      "values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')";

                    Object[] obj0 = new Object[8];
                    obj0[0] = SqlText(BillNumberID);
                    // SaleItem and TermOfValidity are written as empty strings.
                    obj0[1] = "";
                    obj0[2] = SqlText(saleitemid);
                    obj0[3] = SqlText(DetailList);
                    obj0[4] = "";
                    obj0[5] = SqlText(psptypeID);
                    obj0[6] = SqlText(dtPype.Rows[I]["PName"].ToString());
                    // InputDate is the server's local time in the current culture's default string
                    // format.
                    obj0[7] = DateTime.Now.ToString();

                    strsql = doc + string.Format(strsql0, obj0);
                }
                // Returns the count from running the whole batch once, so either every insert is
                // sent or none is.
                return SqlConHelper.CfinsertOrUpdateOrDelete(SqlConHelper.GetCon(DBName), strsql);
            }
            else
            {
                // Copies each label-'0' line into TABLEB, with PPrice as the initial, prime and
                // actual cost.
                string strsql2 = "insert into TABLEB(BillNumberID,TABLEBUUID,PInitialCost,PrimeCost,ActualCost) "
                            + "select BillNumberID,TABLEAUUID,PPrice,PPrice,PPrice from TABLEA where PBillLabelType = '0' and BillNumberID = '" + SqlText(BillNumberID) + "' ";
                // Both statements go in one batch on one connection.
                strsql2 = strsql2 + ";update TABLEC set TABLECContacts = BillNumberID where BillNumberID = '" + SqlText(BillNumberID) + "' ";
                SqlConHelper.CfinsertOrUpdateOrDelete(SqlConHelper.GetCon(DBName), strsql2);
                // Returns 1 whatever number of rows the batch affected.
                return 1;
            }
        }
        /// <summary>
        /// 检查是否有促销商品
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string barCode = "";
            // If any row has label "1" the copy is skipped.
            barCode = SqlConHelper.ObjectToString(SqlConHelper.CfObject(SqlConHelper.GetCon(DBName), "select top 1  PBillLabelType from TABLEA where PBillLabelType = '1'"));
            //1、检查是否已经有了记录
            if (barCode.Equals("1"))
            {
                return true;
            }
            else
            {
                sb = new StringBuilder();
                // Copies every label-'0' row across all bills, with a new UUID from
                // dbo.Fun_NewComb() and PPrice reset to 0.00. PBillLabelType is set to '1' on
                // the copies.
                sb.Append(@"
insert into TABLEA(PBillLabelType,Number,ParentID,BillNumberID,UUID,InputDate,InputUserBM,InputUserID,InputUser,PTypeBM,PType,PfromUUID,PProductID,PCode,PName,PrincipalBillNumberID,PrincipalUUID,PrincipalNumber,
PTypename1,PTypeName2,PTypeName1BM,PTypeName2BM,PKuCunSL,PrimeCost,PInitialMomey,PPrice,PMasterUnits,PHuiLv,MCode,PStandard,ProducingArea,ChandiMS,J001,J002,J003,J004,PPriceCost,
PInitialMomey1,PInitialSCost,PAuxiliaryUnits,LargeGift,HDGoodsID,SalesEntityUUID,PtypeUUID,HDGoodsBM,HDGoodsName,POtherbillsBM,POtherbillsNumber,POtherUUID,PLimits,AssistUnit,SalePrice,
PBatchNO,PMPS,Gift,GiftType,FreeType,PRetailUnitPrice)
SELECT '1',Number,ParentID,BillNumberID,dbo.Fun_NewComb(),InputDate,InputUserBM,InputUserID,InputUser,PTypeBM,PType,PfromUUID,PProductID,PCode,PName,PrincipalBillNumberID,PrincipalUUID,PrincipalNumber,
PTypename1,PTypeName2,PTypeName1BM,PTypeName2BM,PKuCunSL,PrimeCost,PInitialMomey,0.00,PMasterUnits,PHuiLv,MCode,PStandard,ProducingArea,ChandiMS,J001,J002,J003,J004,PPriceCost,
PInitialMomey1,PInitialSCost,PAuxiliaryUnits,LargeGift,HDGoodsID,SalesEntityUUID,PtypeUUID,HDGoodsBM,HDGoodsName,POtherbillsBM,POtherbillsNumber,POtherUUID,PLimits,AssistUnit,SalePrice,
PBatchNO,PMPS,Gift,GiftType,FreeType,PRetailUnitPrice
from TABLEA A where A.PBillLabelType='0'");
                SqlConHelper.CfinsertOrUpdateOrDelete(SqlConHelper.GetCon(DBName), sb.ToString());
                // Returns true on both paths, so callers cannot tell whether rows were copied.
                return true;
            }
        }
        /// <summary>
        /// 保存赠送信息
        /// </summary>
        /// <param name="count"></param>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="DBName"></param>
        /// <param name="BillType"></param>
        /// <param name="TypeUseruuID"></param>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName, string BillType, string TypeUseruuID)
        {
            // Must run before the select below so that the lines exist when they are read.
            bool IsCreated = CreatePromoPtype_List(DBName);
            // Duplicate gift handling runs only when a btypeid is given.
            if (!string.IsNullOrEmpty(btypeid))
            {
                bool RepeatGiftData = RepeatGiftItem(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            //2、取税后单价表的数据
            string strsql = @"select * from (
select 
top 100 percent 0 as IntegerValueA,numbers,BTypeName,BillNumber,BillDate as PDate,BillLabelType,BillClassification,
BTypeID,AgenterID,AgenterName,UserID,BMID,BMName,PUnitPrice,PSCost,SalesGross,ActualSales,ActualProcure,TaxRate,TaxMomey,PTypeDesignID,PType,PTypeBM,PTypename,
PStandard,sum(PQty) as PQty,PMasterUnits,PAuxiliaryUnits,PPrice,max(PSNum) as PSNum,sum(PTotal) as PTotal,PCode,PName,PStandard2,Remarks,PTypename1,PTypename2,PBatchNO,PExpireDate,PProductDate,
00 as States,BillNumberID,TABLEAUUID,isnull(DID,0) as DID,
isnull(Math3,'') as Math3,isnull(Math4,'') as Math4,isnull(Powers,'') as Powers,
(isnull(PQty,0)-(isnull(PreSendQuantity1,0)+isnull(PreSendQuantity2,0)+isnull(PreSendQuantity3,0)+isnull(PreSendQuantity4,0)+
isnull(PreSendQuantity5,0)+isnull(PreSendQuantity6,0)+isnull(PreSendQuantity7,0)+isnull(PreSendQuantity8,0)+
isnull(PreSendQuantity9,0)+isnull(PreSendQuantity10,0))) as KeYongKCSL,
isnull(A.largeGift,0) as largeGift,PDJComputation,LargeGift as GiftType,PType as FreeType,isnull(PreSendQuantity,0) as PreSendQuantity
from TABLEA A
where A.BillLabelType = 1 and A.BillNumberID = '{2}' and BillClassification = '{3}'  and TypeUseruuID = '{4}' and A.PBillLabelType='1'
group by 
numbers,BTypeName,BillNumber,BillDate,BillLabelType,BillClassification,
--LargeGift,PType,
LargeGift,PType,PreSendQuantity,
BTypeID,AgenterID,AgenterName,UserID,BMID,BMName,PUnitPrice,TaxRate,TaxMomey,PTypeDesignID,PType,PTypeBM,PTypename,
PStandard,PMasterUnits,PAuxiliaryUnits,PPrice,PCode,PName,PStandard2,Remarks,PTypename1,PTypename2,PBatchNO,PExpireDate,PProductDate,
BillNumberID,TABLEAUUID,DID,PSNum,PSCost,SalesGross,ActualSales,ActualProcure,AuxiliaryUnitsHSSL,
Math3,Math4,Powers,PDJComputation,A.largeGift order by LargeGift desc,PType desc) A 
left join (select ptypemmain.Uuid, ptypemmain.Hide from ptypemmain where Hide=0) B on A.PType = B.Uuid
order by case when A.PType=3010 then 1 when A.PType = 3011 then 2 when A.PType = 3012 then 3 end, KeYongKCSL desc";
            // The text has no {0} or {1}, so page and pagesize do not limit the rows; the whole
            // grouped set comes back.
            strsql = string.Format(strsql, page + 1, page + pagesize, SqlText(billNid), SqlText(BillType), SqlText(TypeUseruuID));
            //3、取出所需要记录数
            string strsql3 = @"select sum(PQty) as PQty from TABLEA 
where BillLabelType = 1 and BillClassification = '{0}' and TypeUseruuID = '{1}' and PBillLabelType='1'";
            // This total has no BillNumberID filter, so count adds up PQty across every bill of
            // this type and user, not the page or the bill that is returned.
            count = (int)SqlConHelper.CfObject(SqlConHelper.GetCon(DBName), string.Format(strsql3, SqlText(BillType), SqlText(TypeUseruuID)));
            //4、返回促销数据
            return SqlConHelper.CfDataTable(SqlConHelper.GetCon(DBName), strsql);
        }
        /// <summary>
        /// 查询促销品列表
        /// </summary>
        /// <param name="ptypeId">商品ID</param>
        /// <param name="strDateLD">某月历史销售开始日期</param>
        /// <param name="endDateLD">某月历史销售结束日期</param>
        /// <param name="strDateCX">促销开始日期</param>
        /// <param name="endDateCX">促销结束日期</param>
        /// <param name="saleitemid">促销案ID</param>
        /// <param name="promoName">促销案名称</param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="counts"></param>
        /// <returns></returns>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD,
                                                string endDateLD, string strDateCX,
                                                string endDateCX, string saleitemid,
                                                string promoName, int pageSize, int page,
                                                ref int counts, string DBName)
        {
            // Each filter is added only when its argument is non-empty; empty arguments leave that
            // condition out.
            string strWhere1 = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId)) strWhere1 = strWhere1 + string.Format(" and G.ProductID = '{0}'", SqlText(ptypeId));//商品ID
            if (!string.IsNullOrEmpty(strDateLD)) strWhere1 = strWhere1 + string.Format(" and L.BillDate >= '{0}'", SqlText(strDateLD));//某月历史销售开始日期
            if (!string.IsNullOrEmpty(endDateLD)) strWhere1 = strWhere1 + string.Format(" and L.BillDate <= '{0}'", SqlText(endDateLD));//某月历史销售结束日期
            if (!string.IsNullOrEmpty(strDateCX)) strWhere1 = strWhere1 + string.Format(" and N.SellStratTime >= '{0}'", SqlText(strDateCX));//促销开始日期
            if (!string.IsNullOrEmpty(endDateCX)) strWhere1 = strWhere1 + string.Format(" and N.SellEndTime <= '{0}'", SqlText(endDateCX));//促销结束日期
            if (!string.IsNullOrEmpty(saleitemid)) strWhere1 = strWhere1 + string.Format(" and F.SellID = '{0}'", SqlText(saleitemid));//促销案
            // Quotes are escaped, but % and _ in promoName still act as LIKE wildcards.
            if (!string.IsNullOrEmpty(promoName)) strWhere1 = strWhere1 + string.Format(" and F.SellInfo like '%{0}%'", SqlText(promoName));//促销案名称

            // Rows are numbered by ProductCode before paging. Page 2 with pageSize 20 keeps PXH 21
            // to 40. A negative pageSize makes both bounds true, so every row is returned.
            string strsql = string.Format(@"WITH SQLDATA AS
(
SELECT 
0 as IntegerValueA, 
0000000 + (row_number() over(order by ProductCode)) AS PXH 
,SellID,SellInfo,编码,ProductID,bianma,ProductCode,ProductName,prestandard2,Specifications,NAME,IsWeight,
MasterUnits,psnum,price,cost,prehl as UnitFactor,Remarks,AuxiliaryMeasurement,PyCode,BuyPrice,psms,CXYDate,hzsl,Makedate,HoldTime,Invalid,
注销日期1
,实际促销单价
,折扣价格
,需求基数
,重复促销品
,实际导购员ID
,实际导购员
,单价方案
,价格方案
,折扣方案
,创建人
,创建日期
,设置人
,设置日期
FROM 
(select 
F.SellID
,F.SellInfo
,G.编码
,G.ProductID
,G.bianma
,G.ProductCode
,G.ProductName
,G.prestandard2
,G.Specifications
,G.NAME
,G.IsWeight
,G.MasterUnits
,G.psnum
,F.price
,F.cost
,(case when J.整件=1 then G.psnum2 when J.中包=1 then G.psnum1 when J.小包=1 then G.psnum0 else 1 end)/100 as prehl
,F.Remarks
,G.AuxiliaryMeasurement
,F.PyCode
,F.BuyPrice
,F.psms
,(case N.TutSale1 when '是' then L.PDate else '' end) as CXYDate
,(case N.TutSale1 when '是' then convert(varchar(10),isnull(L.PQty,0))
when N.TutSale2 = '是' then (case M.PSetOpt when 1 then convert(varchar(10),isnull(DATEDIFF(dd,cast(N.SellStratTime as datetime),cast(N.SellEndTime as datetime))*((select top 1 convert(varchar(10),isnull(PQtySum,0)) from TABLEA Ta where Ta.BillClassification = '05' and Ta.PBillLabelType = '1' 
and Ta.PProductID = G.ProductID)+isnull(L.PQty,0)),0))
when M.PSetOpt = 2 then (select isnull(PQtySum,0) from TABLEA Ta where Ta.BillClassification = '05' and Ta.PBillLabelType = '1' 
and Ta.PProductID = G.ProductID)+isnull(L.PQty,0) 
end) 
end) as hzsl
--促销管理列表
,convert(varchar(10),N.Makedate,23) as Makedate
,N.HoldTime
,N.Invalid
,case N.Invalid when '0' then '启用' when '1' then '删除' end as 注销日期1
,convert(decimal(18,2),isnull(P.DJPrice*100/100,P.DJPrice+P.DJPrice)) as 实际促销单价	--实际促销价格
,convert(decimal(18,2),isnull(P.THPrice*100/100,(P.THPrice+P.THPrice)/2)) as 折扣价格		--折扣
,P.MakeS as 需求基数	
,P.Namess as 重复促销品	
,P.SaleActirt as 实际导购员ID
,P.SaleActirt1 as 实际导购员	--实际导购员
,P.OneMath as 单价方案	--单价方案
,P.OnesMath as 价格方案	--价格方案
,P.TwoMath as 折扣方案	--折扣方案
,P.Maker as 创建人		--创建人
,convert(varchar(10),P.Makedate,23) as 创建日期	--创建日期
,P.Createps as 设置人		--设置人
,convert(varchar(10),P.CreateDate,23) as 设置日期	--设置日期
from ptypemsaleteam F inner join ptypemmain G on F.PTypeDesignID = G.Uuid
left join TABLEA L on F.ProductID = L.PProductID and L.BillClassification = '05' and L.PBillLabelType = '1' 
and G.FromUUId = L.BillNumberID
left join ptypems M on F.SellID = M.UUID	--赠送促销方案表
left join typeConfig J on M.TypeConfigID = J.TypeBM 
left join ptypemsellplan as N on F.SellID = N.PsellUUID and F.PTypeDesignID = N.PTypeDesignID --促销管理列表 
left join itbasedata R on M.SellType = R.ValS and R.ClassNo = '0991'
inner join ptypemsaleschemes P on F.SellID = P.UUID --产品方案促进销售商品表
where R.IntegerVal = 1 and N.Invalid = '0' 
{0}
 ) A 
)
SELECT *
FROM SQLDATA
WHERE (PXH > (({1} -1) * {2} + 0) or (({1} -1) * {2} + 0) < 0)
AND (PXH <= ({1} * {2} + 0) OR {2} < 0)
ORDER BY PXH", strWhere1, page, pageSize);

            // This uses the same joins and filters as the list. Grouping and then adding up the
            // group counts gives the number of joined rows, which matches the highest PXH.
            string strsql1 = @"WITH SQLDATA AS
(select count(F.SellID) counts 
from ptypemsaleteam F inner join ptypemmain G on F.PTypeDesignID = G.Uuid
left join TABLEA L on F.ProductID = L.PProductID and L.BillClassification = '05' and L.PBillLabelType = '1' and
G.FromUUId = L.BillNumberID
left join ptypems M on F.SellID = M.UUID	--赠送促销方案表
left join typeConfig J on M.TypeConfigID = J.TypeBM 
left join ptypemsellplan as N on F.SellID = N.PsellUUID and F.PTypeDesignID = N.PTypeDesignID --促销管理列表 
left join itbasedata R on M.SellType = R.ValS and R.ClassNo = '0991'
inner join ptypemsaleschemes P on F.SellID = P.UUID --产品方案促进销售商品表
where R.IntegerVal = 1 and N.Invalid = '0' 
{0}
GROUP BY F.SellID, F.SellInfo, G.ProductID
)
SELECT sum(counts) counts from SQLDATA";
            strsql1 = string.Format(strsql1, strWhere1);
            // The where tests on R.IntegerVal and N.Invalid drop the rows where those left joins
            // found no match, so only joined promotion plans are counted.
            counts = (int)SqlConHelper.CfObject(SqlConHelper.GetCon(DBName), strsql1);
            return SqlConHelper.CfDataTable(SqlConHelper.GetCon(DBName), strsql);
        }
        /// <summary>
        /// 赠品数量修改
        /// </summary>
        /// <param name="pqty"></param>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // billNumberID is matched against the line's UUID, so it changes one gift line, not a
            // whole bill; pqty is sent as a quoted literal and SQL Server converts it to the
            // column's type.
            string strsql = string.Format("update TABLEA set PQty='{0}' where UUID = '{1}'", SqlText(pqty), SqlText(billNumberID));
            // True when at least one row was updated.
            return SqlConHelper.CfinsertOrUpdateOrDelete(SqlConHelper.GetCon(DBName), strsql) > 0;
        }
#if false // repeat of ElvaRex_3.PunchListByUser.cs (SqlText): the copy there is built
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling single quotes keeps a value inside its '...' literal. Null passes through,
            // and string.Format renders null as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
