/*
 * Builds the map-point SQL and runs the paged print queries for one car-load bill in the ElvaRex_3
 * edition. GetSearchMapPointBody only assembles and returns a SELECT string. It picks the CarLoad
 * source table by dispatch bill type and appends filters to the caller's strWhere, which the
 * caller sees changed because it is passed by ref. It also splices strWhere2 into a grouped
 * subquery. The two print methods count tb_CarLoadBillSet rows on page 0 only, then fetch a page
 * with OFFSET/FETCH through tb_CarLoadBillDal on the manage connection. Text placed inside quoted
 * SQL literals goes through EscapeSqlLiteral first.
 */
using Model;
using static Model.Web_Query;
using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 面向对象  使用的都应该是BaseWEBEditionName基类的方法
    /// </summary>
    /// <date>2017-09-27 17:55</date>
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        #region 地图查询
        /// <summary>
        /// 地图查询  查询地图点的sql 
        /// 模块名称：修改车发款联单  在地图查询显示点时，不显示“未送达”的记录
        /// </summary>
        public string GetSearchMapPointBody(Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref string strWhere, ref string strWhere2, string DBName)
        {
            string alias = "", alias2 = "", alias3 = "", sql = "";
            // dt holds this edition's balance-type settings. Only the IsShow value of its first
            // row is read, and only in the logistics branch below.
            DataTable dt = new tb_BalanceTypeDal().GetListByEdition(BaseWEBEditionName.GetManageConn, DBName,
                Constant.EditionName.ToString()).Tables[0];
            // The branches decide which table feeds the CarLoad column. Both dispatch bill types
            // read p_feeying, and any other type reads p_wuliu. Every branch hides status 0, 99
            // and 98.
            if (DispatchBillType.Equals(Constant.DispatchBillType.ToString()))
            {
                alias = "p_feeying";
                alias2 = "Btype.BilltoUnitID";
                alias3 = "Bus.DispatchBillType";
                strWhere += " and Fstate not in(0,99,98) ";//不显示无效、作废、临时保存的数据
            }
            else if (DispatchBillType.Equals(Constant.DispatchBillTypeNoX.ToString()))
            {
                alias = "p_feeying";
                alias2 = "Btype.BilltoUnitID";
                alias3 = "Bus.DispatchBillType";
                // Unlike the plain dispatch type, this type also drops rows whose p_feeying is 0.
                strWhere += " and Fstate not in(0,99,98)  and p_feeying != 0 ";//不显示无效、作废、临时保存的数据
            }
            else
            {
                alias = "p_wuliu";
                alias2 = "Bus.CarrierTypeId";
                alias3 = "Bus.CarrierFId";
                strWhere += "  and Fstate not in(0,99,98)  and p_wuliu != 0 ";//不显示无效、作废、临时保存的数据
                // When the first settings row has IsShow "1", logistics points with no ETA are
                // left off the map. If the table has no rows, this filter is skipped.
                if (dt.Rows.Count > 0 && dt.Rows[0]["IsShow"].ToString().Equals("1"))
                {
                    strWhere += " and Bus.ETA IS NOT NULL ";  //物流单的点在没有到货推送时不显示在地图上
                }
            }
            // The result is read as two pairs, [0]/[1] and [2]/[3]. When the first entry of a pair
            // is empty, it is set to "0" and its clause to an "in(0)" condition.
            string[] str = GetCarLoadBillCountIDs(this, DBName);
            if (string.IsNullOrEmpty(str[0]))
            {
                str[0] = "0";
                str[1] = "  And Bus.CarLoadBillId  in(0)";
            }
            if (string.IsNullOrEmpty(str[2]))
            {
                str[2] = "0";
                str[3] = "  And HeadId.HeadCount  in(0)";
            }
            // Each clbs filter is skipped when clbs is null or the field is empty. So a null clbs
            // adds only the status filters above.
            if (clbs != null && !string.IsNullOrEmpty(clbs.Isect))
            {
                strWhere = string.Concat(strWhere,
                    " And Bus.CarLoadBillId  in ( Select tb_weierb.CarLoadBillId From tb_BalanceOrder join tb_weierb On tb_BalanceOrder.BalanceOrderID =  tb_weierb.BalanceOrderId Where tb_BalanceOrder.BalanceType = '",
                    EscapeSqlLiteral(clbs.Isect),
                    "' 	)");
            }
            if (clbs != null && !string.IsNullOrEmpty(clbs.Jserial))
            {
                // Jserial is a comma-separated VIN list, and each item is quoted separately. For
                // example, A1,B'2 becomes 'A1','B''2'. An empty segment from ",," becomes ''.
                string[] strs = (from c in clbs.Jserial.Split(new char[] { ',' })
                                 select string.Concat("'", EscapeSqlLiteral(c), "'")).ToArray();
                strWhere += " and Bus.CarLoadBillId  in (Select CarLoadBillId From tb_cyrinoVinDetailVinInfo Where VinCode in (" +
                    string.Join(",", strs) + "))";
            }
            if (clbs != null && !string.IsNullOrEmpty(clbs.Cfeyingzhuangtai))
            {
                strWhere += " and Bus.Cfeyingzhuangtai like '%" + EscapeSqlLiteral(clbs.Cfeyingzhuangtai) + "%'";
            }
            if (clbs != null && !string.IsNullOrEmpty(clbs.Iscustom))
            {
                strWhere += " and Bus.Iscustom like '%" + EscapeSqlLiteral(clbs.Iscustom) + "%'";
            }
            if (clbs != null && !string.IsNullOrEmpty(clbs.IsPlanBatch))
            {
                strWhere += " and Bus.IsPlanBatch  = '" + EscapeSqlLiteral(clbs.IsPlanBatch) + "'";
            }
            if (clbs != null && !string.IsNullOrEmpty(clbs.PlanBatch))
            {
                // A bill matches if its PlanBatch contains 全 followed by the value, or if it has a
                // set whose SetNo is in the list. Commas become ',' so P1,P2 yields in
                // ('P1','P2'). Escaping runs before the Replace, so the quotes it adds are not
                // doubled.
                strWhere += " and (CarLoadBill.PlanBatch like '%全%" + EscapeSqlLiteral(clbs.PlanBatch) + "%' or Bus.CarLoadBillId in(Select distinct CarLoadBillId From tb_CarLoadBillSet Where SetNo in ('" +
                     EscapeSqlLiteral(clbs.PlanBatch).Replace(",", "','") + "')))";
            }
            // Only rows with non-empty LONGITUDE and LATI are returned. HeadId counts dispatches
            // per car-load bill for the requested type plus DispatchBillTypeNoX, narrowed by
            // strWhere2. strWhere follows "Where 1 = 1", so each appended filter must begin with
            // "and".
            sql = "Select LONGITUDE,LATI," + alias + " as CarLoad,Bus.Cprintstate,Bus.IfActualsDefined,Bus.Fmark,Bus.CarLoadBillId,Bus.DispatchBillID,(select tfeedelete from tb_Feeyingzhuangtai where  tb_Feeyingzhuangtai.icmpnfid = Bus.Cfeyingzhuangtai)+','+Bus.Cfeyingzhuangtai as Cfeyingzhuangtai "
                + " ,(select tfeedelete from tb_iscustom where  tb_iscustom.icmpnfid = Bus.iscustom)+','+Bus.iscustom as iscustom "
                + " ,Headnum,HeadId.HeadCount as Jhvi,Height,Latitude,A.SalesOrderNo,Longitude,NewLocation,VINQuantity,Btype.B_TypeName,Btype.BilltoUnitID,"
                + " Case when tb_BelratorRepairPlanDetail_BillType.CarLoadBillID Is Null then '' else '' end As RepairPlanDetailMemo,"
                + " Case when  (select top 1 id from vw_时广日报表_运单过户 where vw_时广日报表_运单过户.CarLoadBillId = A.CarLoadBillId) is null then '否' else '是'  end as PrintRuDanGuoHu "
                + " From tb_CarLoadBill A join tb_CarLoad As Bus On A.CarLoadID=Bus.CarLoadID join v_BilltoUnit as Btype  On Bus.CarrierFID = Btype.Bi_ID"
                + " LEFT join p_wuliu B On(Bus.CarrierFID = B.Zrbillid) Left Join tb_TryGetDataConnection On Bus.BillToUnitId = tb_TryGetDataConnection.BillToUnitId Left Join"
                + " tb_TryGetDataConnection As XXX On Bus.EndCity = XXX.DestinatCityId Left Join" + "  (Select CarLoadBillId, Count(DispatchBillId) As HeadCount  From tb_Dispatch Where DispatchBillType In('"
                + EscapeSqlLiteral(DispatchBillType) + "','" + Constant.DispatchBillTypeNoX.ToString() + "') "
                + strWhere2 + " Group By CarLoadBillId" + ") As HeadId On Bus.CarLoadBillId = HeadId.CarLoadBillId"
                + " Left join tb_BelratorRepairPlanDetail_BillType On Bus.CarLoadBillId = tb_BelratorRepairPlanDetail_BillType.BillId And tb_BelratorRepairPlanDetail_BillType.BillType In(2,5) "
                + " Where 1 = 1 And LONGITUDE != '' And LATI != '' "
                + strWhere;
            return sql;
        }
        #endregion

 
        #region 吨车打印

        /// <summary>
        /// 主单的sql
        ///  取消吨车备注(Btype.Memo)
        /// </summary>
        public override DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // total is only set on page 0, so on later pages the caller must keep the value from
            // the first call. It counts tb_CarLoadBillSet rows for the bill, not the dispatch rows
            // this query returns.
            if (page == 0)
            {
                string sqlc = string.Format("Select Count(*) From tb_CarLoadBillSet Where CarLoadBillId = '{0}'",
               EscapeSqlLiteral(carLoadBillID));
                total = Convert.ToInt32(new tb_CarLoadBillDal().GetSingle(BaseWEBEditionName.GetManageConn, DBName, sqlc));
            }
            // page is zero-based: with page 2 and pageSize 10, OFFSET skips 20 rows and fetches
            // 10. totalRow ranks rows by A.ID. Rows are kept only when the zlb_idZdqFlag is 批发 or
            // auto and the chosen spay is not 2.
            string sql = string.Format(@" Select DENSE_RANK() OVER (ORDER BY A.ID) AS totalRow, A.*,Bus.CarLoadBillId,Bus.CarLoadBillCode,/*Btype.Memo,*/btype.B_TypeName,
isnull(ISNULL(Customer.CustomerName, supplier.supplierName), l.Cname)as btypeName,
 isnull(case when Btype.BilltoUnitID is null then wl.contracter else Btype.B_TypeName end  ,'') as carrierfullname,
+bus.departuremode as departuremode,plan.PlanBatch  From tb_Dispatch A Join tb_CarLoadBill Bus On A.CarLoadBillId=Bus.CarLoadBillId 
Join tb_CarLoadBillSet plan On Bus.CarLoadBillId=plan.CarLoadBillId  join v_BilltoUnit as Btype  On Bus.CarrierFID = Btype.Bi_ID 
--Join tb_Dispatch As Bus On A.DispatchBillID = Bus.DispatchBillID 
--Join p_hetongf p_HetongF On Bus.DispatchId = p_HetongF.zlb_idZdqFlag ='批发' 
left join p_yibang as wl On(Bus.CarrierFID = wl.zrbillid) LEFT join tb_locationcode as l on Bus.DestinatCityCodeId=l.Ci_id LEFT join p_wuliu as wuliu on Bus.CarrierFId=wuliu.Zrbillid
--left join p_hetongf as p_feeying on SUBSTRING(Bus.DispatchBillId,12,LEN(Bus.DispatchBillId)) =p_feeying.zlb_idZdqFlag and Bus.DispatchBillType = 99
left join tb_customer as Customer on Bus.CarrierCustomerId = Customer.CustomerId
left join tb_supplier as supplier on Bus.CarrierCustomerId = supplier.supplierId
Left Join p_hetongf On Bus.DispatchId = p_HetongF.zlb_idZdqFlag
Left Join p_hetongf as p_wuliu On Bus.DispatchId = p_wuliu.zlb_idF2
Where  Bus.CarLoadBillId = '{0}'  and p_HetongF.zlb_idZdqFlag in('批发','auto') and (case when p_HetongF.zlb_idZnengyuan!='auto' then spay else p_wuliu.spay end) !=2 
 ORDER BY bus.Fdateda DESC,Bus.CarLoadBillId ASC OFFSET {1} ROW Fetch NEXT {2} ROWS ONLY;", EscapeSqlLiteral(carLoadBillID),
page * pageSize + 0,
pageSize);
            return new tb_CarLoadBillDal().Query(BaseWEBEditionName.GetManageConn, DBName, sql).Tables[0];
        }

        /// <summary>
        /// 车辆明细打印
        /// </summary>
        public override DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // As in the main print, the count is taken only on the first page and ignored
            // otherwise.
            if (page == 0)
            {
                string sqlc = string.Format("Select Count(*) From tb_CarLoadBillSet Where CarLoadBillId = '{0}'",
               EscapeSqlLiteral(carLoadBillID));
                total = Convert.ToInt32(new tb_CarLoadBillDal().GetSingle(BaseWEBEditionName.GetManageConn, DBName, sqlc));
            }
            // Two statements go in one batch. The first returns a page of the view. The second
            // returns every dispatch row of the bill, unpaged.
            string sql = string.Format(@"Select * From  V_BelratorCarLoadBillBodyOrder
Where  CarLoadBillId = '{0}' ORDER BY CarLoadBillId ASC OFFSET {1} ROW Fetch NEXT {2} ROWS ONLY;", EscapeSqlLiteral(carLoadBillID),
page * pageSize + 0,
pageSize);
            sql += string.Format(@"
SELECT ROW_NUMBER() OVER ( ORDER BY A.DispatchBillID ) AS '序号' ,
A.CarLoadBillId ,
DispatchBillID ,
PhysicalDispatchId ,
SalesOrderNo,
--(Prices * Amount) AS 金额 ,
--Amount,
--AmountLubeOil,
DispatchBillType
FROM tb_Dispatch As A
Where  A.CarLoadBillId = '{0}'
", EscapeSqlLiteral(carLoadBillID),
page * pageSize + 0,
page * pageSize + pageSize);
            DataSet ds = new tb_CarLoadBillDal().Query(BaseWEBEditionName.GetManageConn, DBName, sql);
            // The two result sets are looked up by the default names a DataSet gives them in
            // order, "Table" then "Table1".
            DataTable dt = ds.Tables["Table"];
            DataTable dt1 = ds.Tables["Table1"];
            // 序号 is a DataTable-typed column, so each view row can carry its nested dispatch rows.
            // If the view already has a 序号 column, that column is reused.
            if (!dt.Columns.Contains("序号"))
            {
                dt.Columns.Add("序号", typeof(DataTable));
            }
            foreach (DataRow dr in dt.Rows)
            {
                dr["序号"] = new DataTable();
                // Dispatch rows are matched to the view row by CarLoadBillId string. Both
                // statements filter on the same id, so each view row receives all the dispatch
                // rows of the bill.
                var drs = dt1.AsEnumerable().Where(o =>
                o.Field<string>("CarLoadBillId").Equals(dr["CarLoadBillId"].ToString())).ToList();
                DataTable dt2 = drs.CopyToDataTable();
                dr["序号"] = dt2;
            }
            return dt;
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so the value can sit inside '...' in the SQL. For example, O'Neil
        /// becomes O''Neil, and null is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
