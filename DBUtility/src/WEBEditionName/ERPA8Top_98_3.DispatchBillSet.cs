/*
 * Builds and runs the paged query behind the dispatch-bill list (提货通知单). GetDispatchBillSetData
 * assembles three pieces from the request model. The first is a select list whose BillID column
 * depends on the data order type. The second is a filter string, StrWhere, built from flag fields.
 * The third is a large inner query that unions two branches over tO_BillHead, each joined to a
 * different tO_SendD table. All three are handed as parameters to the stored procedure
 * p_OA_ResultMsg_Datagrid3 through SqlHelperA8. The first result table comes back as the rows, and
 * the second fills the ref Total.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Data.Common;
using System.IO.Compression;
using System.Security.Cryptography;


using Model;
using static Model.Web_Query;


namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        #region A6出入库
        //提货通知单 
        public override DataTable GetDispatchBillSetData(GetDispatchBillSetDataModel data, ref int Total, string DBName)
        {
            // Select holds the outer column list, and StrWhere collects optional filters that are
            // sent as @StrWhere. StrWhere2 is pasted straight into the inner query text, so it
            // starts as WHERE 1=1 and every later piece can begin with ' and '.
            string Select = " Select ";
            string StrWhere = "";
            string StrWhere2 = "";
            StrWhere2 = @" WHERE 1=1 ";

            // BillType is pasted into three IN (...) lists in the query text, so it must be a
            // comma-separated list of integers, e.g. '3016, 3017' or '-1'. Any other text,
            // including an empty string, is replaced by '0'.
            string billTypes = Convert.ToString(data.BillType);
            if (!Regex.IsMatch(billTypes, @"^\s*-?\d+(\s*,\s*-?\d+)*\s*$"))
            {
                billTypes = "0";
            }

            // The order type picks which column of the inner row set is exposed as BillID: PSaleID
            // for the IsA7 or IsA7Ckd types, SaleID for IsA8Sale, and SendID for the rest. Only
            // the SendID branch adds a DataFrom exclusion to StrWhere2.
            string dataOrderType = data.GetDataOrderType();
            if (IsA7(dataOrderType) || IsA7Ckd(dataOrderType))
            {
                Select = " Select c.PSaleID as BillID ";
            }
            else if (IsA8Sale(dataOrderType))
            {
                Select = " Select c.SaleID as BillID ";
            }
            else
            {
                Select = " Select c.SendID as BillID ";
                StrWhere2 = StrWhere2 + " and DataFrom<>'<B.BillType>3016</B.BillType>' ";
            }

            // For bill type 3006, the name and contact come from k, the tO_OrderCarDList row for
            // the same EngineeringID with IsStop=0. Every other type uses the customer f, matched
            // on CusID = CusCode. CarCode comes from the tO_OrderCar row joined on EngineeringID.
            Select = Select + " ,c.PlanID,c.BatchNo,c.SheetDate,c.SheetNO,e.BillTypeName,c.CusID,iif((a.BillType=3006),k.CusName,f.CusName) as CusName ";
            Select = Select + " ,iif((a.BillType=3006),k.CusLinkMan,f.CusLinkMan) as CusLinkMan ";
            Select = Select + @" ,h.CarCode ";

            // BaoBan = 1 limits rows to one fixed EngStateID, and any other value adds nothing.
            if (data.BaoBan == 1)
            {
                StrWhere = StrWhere + " and EngStateID = 75992  ";
            }

            // EngineeringNumber = 1 or BuildingCode = 1 requires a non-zero c.Num.
            // EngineeringNumber also chooses the FinalCheck code that j must carry: 1 and 2 give
            // different codes, and other values give none. Because j is a left join, isnull turns
            // a missing state row into 0, which fails either equality.
            if (data.EngineeringNumber == 1 || data.BuildingCode == 1)
            {
                StrWhere = StrWhere + " and isnull(c.Num,0)<>0  ";
            }

            if (data.EngineeringNumber == 1)
            {
                StrWhere = StrWhere + " and isnull(j.FinalCheck,0) = 76012 ";
            } else if (data.EngineeringNumber == 2)
            {
                StrWhere = StrWhere + " and isnull(j.FinalCheck,0) = 76016 ";
            }

            // OrderTypeRange picks an EXISTS test on the bill's tO_SendDList lines. With 76020, a
            // line whose OrderTypeID equals IsConvertToPur is required. With 76028, the same
            // equality is required, except when IsConvertToPur is 76032; then a line with a
            // different OrderTypeID is needed. Math.Floor makes the value print as a whole number,
            // e.g. 76032.7 is written as 76032.
            if (data.OrderTypeRange == 76020)
            {
                StrWhere = StrWhere + " and Exists (Select 1 From tO_SendDList (NOLOCK) Where SendID = c.SendID and isnull(OrderTypeID,0) = " + Math.Floor((decimal)data.IsConvertToPur)+ ") ";
            } else if (data.OrderTypeRange == 76028)
            {
                if (data.IsConvertToPur == 76032)
                {
                    StrWhere = StrWhere + " and Exists (Select 1 From tO_SendDList (NOLOCK) Where SendID = c.SendID and isnull(OrderTypeID,0) <> " + Math.Floor((decimal)data.IsConvertToPur) + " )";
                }
                else
                {
                    StrWhere = StrWhere + " and Exists (Select 1 From tO_SendDList (NOLOCK) Where SendID = c.SendID and isnull(OrderTypeID,0) = " + Math.Floor((decimal)data.IsConvertToPur) + " )";
                }
            }

            
            // Each call's first argument tests one model field against a fixed code. IsSalesReturn
            // cannot equal both 76052 and 76056, so at most one of the two IsSalesReturn calls
            // below gets a true test.
            StrWhere = StrWhere + stWhere(data.IsOffset == 76044, "c.", "checkoutstate", "", "<>", data.BillNostr, 79313, 79314, data.BillNo);
            StrWhere = StrWhere + stWhere(data.IsOver == 76048, "c.", "BillStatus", "", "<>", data.BillNostr, 79618, 79619, data.SendBillType);

            StrWhere = StrWhere + stWhere(data.IsSalesReturn == 76052, "c.", "IsSalesReturn", "", "<>", data.BillNostr, 79696, 79697, data.IsSalesReturn);
            StrWhere = StrWhere + stWhere(data.IsSalesReturn == 76056, "c.", "IsSalesReturn", "", "<>", data.BillNostr, 79739, 79740, data.SendBillType);

            // A CusID equal to this fixed code appends 1=2, which gives the procedure a filter
            // that is false for every row.
            if (NullToDouble(data.CusID) == 76060)
            {
                StrWhere = StrWhere + " and 1=2   ";
            }

            // Only StrWhere, BillType, LSID, the user ID resolved by GetUserID, and BaseWhere
            // travel as real parameters. The select list, StrWhere2 and billTypes are joined into
            // the @singleUserDataJurisdiction text. In that text, the first union branch reads
            // tO_SendD and tbl_HierarchicalData through a database-qualified name, and the second
            // reads them from the current database. The second branch sets IsSend to 2 with a
            // constant BillStatus and covers fewer bill types. The text also refers to @YHID to
            // keep only rows whose SYBM appears for that user in LoginDataSheetView.
            SqlParameter[] prams = {
					   new SqlParameter("@StrWhere",StrWhere),
                        new SqlParameter("@BillType",data.BillType),
                       new SqlParameter("@LSID",data.LSID),
                       new SqlParameter("@YHID",GetUserID(DBName, data.YHID)),
                       new SqlParameter("@BaseWhere",data.BaseWhere),
                       new SqlParameter("@singleUserDataJurisdiction", Select + @"
                          From ( 
                         select 1 as BillFlag,1 as IsSend 
                               ,a.BillType,a.BillID,a.BillNo,a.BillDate   
                                ,a.BillTime,a.SalesType,isnull(a.SalesTypeNo,isnull(ord.SalesTypeNo,isnull(contr.SalesTypeNo,'80517'))) as SalesTypeNo   
                                , max(c.preserve02) as BillStatus   
                                ,a.FromBillType,a.FromBillID   
                                ,a.Remark,a.SendUserID   
                                ,a.MakeUserID,a.MakeDate   
                                ,a.Auditor,a.AuditDate,a.AuditMem   
                                ,a.Status,a.DataFrom,a.ModelType   
                                ,a.DataFlag,a.tb_Flag,a.YSDate   
                                ,a.IsInvalid,a.IsPrint,a.BuildUserID   
                                ,a.BuildUserDate,a.EngineeringID,a.BuildID,a.BuyDate,a.WTID,a.WTCoding   
                                ,isnull(a.SYBM,isnull(c.SYBM,ord.SYBM)) as SYBM      
                                ,a.OrderPressType,a.OrderPressUserID,a.OrderPressUserDate   ,a.OrderPressUserIP,isnull(a.Packunitprice, '0') as Packunitprice   
                                ,isnull(a.Pack, '0') as Pack,isnull(a.flowpath, '0') as flowpath,isnull(a.SendTypeID, '0') as SendTypeID,  case when a.SendTypeID = '77438' then '田头' when a.SendTypeID = '77439'  then '公司送货' else '委托上门' end SendTypeName  
                         from     dbo.tO_BillHead a   (nolock)   
                                 left join dbo.tO_SaleOrder  ord  (nolock)     on a.FromBillType = 3002  and a.FromBillID = ord.FactoryNum   
                                 left join dbo.tO_SaleContract contr  (nolock)     on  a.FromBillType = 3003 and a.FromBillID = contr.ContractID   
                                 left join tO_BillHistory   b   with(nolock) on a.BillID = b.BillID   
                                 left join peldavia.dbo.tO_SendD   c   with(nolock) on b.BillID = c.sendcode   
                          where     1 = 1   
                              and  a.BillType in ( 3003, 3006, 3016, 3017, 3026, 3027 )       
                           and  isnull(c.productTypeID,0)<>9306  
                           and isnull(a.sybm,0) in (select DataID from peldavia.dbo.tbl_HierarchicalData where Flag = '3')    
                         group by  a.Remark   
                                 ,a.BillType,a.BillID,a.BillNo,a.BillDate,a.BillTime,a.SalesType   
                                 ,isnull(a.SalesTypeNo,isnull(ord.SalesTypeNo,isnull(contr.SalesTypeNo, '80517')))   
                                 ,a.FromBillType   
                                 ,a.FromBillID,a.SendUserID,a.MakeUserID   
                                 ,a.MakeDate,a.Auditor,a.AuditDate   
                                 ,a.AuditMem,a.Status,a.DataFrom   
                                 ,a.ModelType,a.DataFlag,a.tb_Flag   
                                 ,a.YSDate,a.IsInvalid,a.IsPrint   
                                 ,a.BuildUserID,a.BuildUserDate,a.EngineeringID   
                                 ,a.BuildID,a.BuyDate,a.WTID,a.WTCoding   
                               ,isnull(a.SYBM,isnull(c.SYBM,ord.SYBM))   
                                 ,a.OrderPressType   
                                 ,a.OrderPressUserID,a.OrderPressUserDate   
                                 ,a.OrderPressUserIP ,isnull(a.Packunitprice, '0')     
                                 ,isnull(a.Pack, '0') ,isnull(a.flowpath, '0') ,isnull(a.SendTypeID, '0')
                                 ,a.Borrower1,a.Borrower2,isnull((select DataID from peldavia.dbo.tbl_HierarchicalData   where  No = a.borrower2  and  Flag = 2), '0')  
                                 ,a.Payer1,a.Payer2,isnull((select DataID from peldavia.dbo.tbl_HierarchicalData   where  No = a.Payer2  and  Flag = 2), '0')  
                                  union     all     select 1 as BillFlag,2 as IsSend ,a.BillType,a.BillID,a.BillNo,a.BillDate   
							 ,a.BillTime,a.SalesType,isnull(a.SalesTypeNo,isnull(ord.SalesTypeNo,isnull(contr.SalesTypeNo,'80517'))) as SalesTypeNo   
							 , max('79623') as BillStatus   ,a.FromBillType,a.FromBillID   
							 ,a.Remark,a.SendUserID   ,a.MakeUserID   
							 ,a.MakeDate,a.Auditor,a.AuditDate   
							 ,a.AuditMem,a.Status,a.DataFrom   
							 ,a.ModelType,a.DataFlag,a.tb_Flag   
							 ,a.YSDate,a.IsInvalid,a.IsPrint   
							 ,a.BuildUserID,a.BuildUserDate,a.EngineeringID   
							 ,a.BuildID,a.BuyDate,a.WTID,a.WTCoding   ,isnull(a.SYBM ,isnull(c.SYBM,ord.sybm)) as SYBM   
							 ,a.OrderPressType ,a.OrderPressUserID,a.OrderPressUserDate   ,a.OrderPressUserIP ,isnull(a.Packunitprice, '0') as Packunitprice   
							 ,isnull(a.Pack, '0') as Pack,isnull(a.flowpath, '0') as flowpath  ,isnull(a.SendTypeID, '0') as SendTypeID 
							  ,case when a.SendTypeID = '77438' then '田头' when a.SendTypeID = '77439'  then '公司送货' else '仓库发货' end SendTypeName
					  From   dbo.tO_BillHead a   (nolock)     
					  left   join dbo.tO_SaleOrder  ord (nolock)     on   a.FromBillType = 3002   and a.FromBillID = ord.FactoryNum   
					  left   join dbo.tO_SaleContract contr  (nolock)     on    a.FromBillType = 3003   and  a.FromBillID = contr.ContractID   
					  left   join  tO_BillHistory   b   with(nolock)     on  a.BillID = b.BillID     
					  left   join  tO_SendD   c with(nolock)     on  b.BillID = c.sendcode   
					  where     1  =1   
					  and  a.BillType in ( 3016, 3017, 3026, 3027 )   and c.productTypeID<>9306 and isnull(a.sybm,0) in (select DataID from tbl_HierarchicalData where Flag = '3')   
					  group by a.Remark   
					  ,a.BillType,a.BillID,a.BillNo,a.BillDate   
					  ,a.BillTime,a.SalesType,isnull(a.SalesTypeNo ,isnull(ord.SalesTypeNo,isnull(contr.SalesTypeNo,'80517')))   
					  ,a.FromBillType   ,a.FromBillID   
					  ,a.SendUserID ,a.MakeUserID   
					  ,a.MakeDate,a.Auditor   ,a.AuditDate   
					  ,a.AuditMem ,a.Status ,a.DataFrom   
					  ,a.ModelType,a.DataFlag   ,a.tb_Flag   
					  ,a.YSDate ,a.IsInvalid ,a.IsPrint   
					  ,a.BuildUserID ,a.BuildUserDate   ,a.EngineeringID   
					  ,a.BuildID ,a.BuyDate ,a.WTID ,a.WTCoding   ,isnull(a.SYBM, isnull(c.SYBM,ord.sybm))   
					  ,a.OrderPressType   
					  ,a.OrderPressUserID   ,a.OrderPressUserDate   
					  ,a.OrderPressUserIP ,isnull(a.Packunitprice, '0')   ,isnull(a.Pack, '0')   
					  ,isnull(a.flowpath, '0')  ,isnull(a.SendTypeID, '0')
					  ,a.Borrower1,a.Borrower2,isnull((select DataID from tbl_HierarchicalData   where  No = a.borrower2  and  Flag = 2), '0')  
					  ,a.Payer1,a.Payer2,isnull((select DataID from tbl_HierarchicalData where  No = a.Payer2  and  Flag = 2), '0')   ) c left join dbo.tO_BillType e with(nolock) on c.BillType = e.BillType  
							left join dbo.tO_Customer f with(nolock) on c.BorrowerNo = f.CusNo  
							Left JOIN tS_State j with(nolock) ON c.BillType=j.BillType and c.BillStatus = j.StateID   
							left join (Select Max(Case When b.SpecCode = '7' Then 0 Else 1 End) as orderconvertsign,SendID as Send From tO_SendD b(NOLOCK) OUTER apply Peldavia.dbo.fn_APPSplit(b.orderconvert, N',') Group By b.SendID) as tO_SendD on tO_SendD.Send = c.SendID   
							outer apply (Select if(Max(b.FactoryNum) is not null, 0, 1) as FactoryNumsign From tO_SendD b(NOLOCK) LEFT OUTER JOIN tS_OilType c(NOLOCK) ON b.SpecID=c.OilTypeID Where b.SendID = c.SendID and c.SpecLevel = 0) as tS_OilType   
                            left join tO_Customer k with(nolock) on c.CusID = k.CusCode
							outer apply (Select DataValue from Peldavia.dbo.tbl_SYS_Vocation where FormName = '仓库送货单_销售类型' and   TableID=c.SYBM and DataName = c.SalesTypeNo) cmid
                   where 1=1  and  c.Status<>3 "+ StrWhere2 + @" and ( ( ( c.BillType in (" + billTypes + ") ) ) or ( 3001 in (" + billTypes + ") and c.FromBillType in (" + billTypes + @") ) ) 
            and exists (Select DataValue from Peldavia.dbo.tbl_SYS_Vocation where FormName = '仓库送货单_品名' and   TableID=c.SYBM and DataName = c.SYBM and DataValue >0)  
			and isnull(c.SYBM,isnull(cmid.DataValue,0)) in (select TableID from LoginDataSheetView where userid=@YHID)
                 ) as c left join tO_Structure d with(nolock) on c.LSID = d.LSID 
                         left join tO_BillType e with(nolock) on c.BillType = e.BillType  
                         left join tO_Customer f with(nolock) on c.CusID = f.CusCode  
                         left join tO_User g with(nolock) on c.SendUserID = g.UserID  
                         left join dbo.tO_OrderCar h with(nolock) on c.EngineeringID = h.CarID 
						 left join dbo.tO_OrderCarDList k with(nolock) on c.EngineeringID = k.CarId and k.IsStop=0
                         left join tO_User i with(nolock) on c.MakeUserID = i.UserID  
                    ")
            };
            // The connection string comes from GetConnectionStr with the selector "1".
            DataSet ds;
            ds = SqlHelperA8.ExecuteDataset(GetConnectionStr("1", DBName), "p_OA_ResultMsg_Datagrid3", prams);

            // Total is read from the first cell of table 1. An empty cell becomes 0, so "" gives 0
            // and "57" gives 57; a non-numeric cell makes int.Parse throw.
            Total = int.Parse((ds.Tables[1].Rows[0][0].ToString() == "" || ds.Tables[1] == null ? "0" : ds.Tables[1].Rows[0][0].ToString()));
            DataTable d = ds.Tables[0] as DataTable;

            return d;
        }
        #endregion
        
    }
}
