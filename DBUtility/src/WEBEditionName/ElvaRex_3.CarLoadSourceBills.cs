/*
 * Reads loading-bill data for the web edition from a database chosen per call. Each method opens a
 * context through DbHelperSQL.SetUpDbContext, using the client database name from
 * MatClientParameters and the DBName argument. It then builds SQL text or names a stored
 * procedure, and returns a DataTable. A bill-type string selects between the tblLoadCarBill tables
 * and their tblS-prefixed counterparts. The two summary methods share
 * GetCarLoadMapBtypeTableSummary_Search and keep only vwMoveMapSourceBillOut rows whose
 * SBillTypeName is empty; one is paged with a total count and the other is unpaged.
 */
using System;
using System.Data;
using System.Linq;
using Model;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取装车单表
        /// </summary>
        /// <param name="billType"></param>
        /// <param name="billID"></param>
        /// <returns></returns>
        public override DataTable GetCarLoadLode(string billType, string billID, string DBName)
        {
            string tblName;
            // Only the exact, case-sensitive value LoadCarBill selects tblLoadCarBill. Any other
            // string falls through to tblSLoadCarBill, and a null billType throws
            // NullReferenceException here.
            if (billType.Equals("LoadCarBill"))
            {
                tblName = "tblLoadCarBill";
            }
            else
            {
                tblName = "tblSLoadCarBill";
            }
            // Single quotes are doubled so the ID stays inside the SQL literal, e.g. A'1 becomes
            // A''1. A null billID becomes an empty literal. Only the first result table is
            // returned.
            string strSql = string.Format("select * from {0} where BillID='{1}'", tblName
                , (billID ?? string.Empty).Replace("'", "''"));
            return DbHelperSQL.Query(DbHelperSQL.SetUpDbContext(Maticsoft.Common.MatClientParameters.GetDBName(), DBName), strSql).Tables[0];
        }
        /// <summary>
        /// 根据装车单编号获取对应单据表下方部分数据
        /// </summary>
        /// <param name="BillID"></param>
        /// <param name="BillType"></param>
        /// <returns></returns>
        public override DataTable GetBelratorCarLoadBillTypeID(string BillID, string BillType,ref string BillTypeID, string DBName)
        {
            string tblName = "";
            string tblPrimaryKey = "";
            string strsql = "";
            if (BillType.Equals("LoadCarBill"))
            {
                tblName = "tblCarLoadMapBtype";
                tblPrimaryKey = "tblLoadCarBill";
                // BillTypeID goes back to the caller as a column name and is set before the BillID
                // check, so it is filled even when an empty table is returned.
                BillTypeID = "CarLoadBillTypeID";
            }
            else
            {
                tblName = "tblSCarLoadMapBtype";
                tblPrimaryKey = "tblSLoadCarBill";
                BillTypeID = "SCarLoadBillTypeID";
            }
            // An empty or whitespace BillID skips the database entirely and yields a DataTable
            // with no columns.
            if (string.IsNullOrWhiteSpace(BillID) == false)
            {
                // Only source bills with a non-empty SBillTypeName are kept, the opposite filter
                // from the two summary methods below. The bill ID is not spliced into the text; it
                // is bound as @BillID from the anonymous object.
                string[] str = new string[]{"select * from vwMoveMapSourceBillOut where SourceBillID in(select BillID from ", tblPrimaryKey, " where CarLoadBillID='", tblName, "' and ", "@BillID", ") and SBillTypeName<>''"};
                
                strsql = string.Concat(str);
                // The using block disposes the context once RunProcedure has returned its table.
                using (DbContext context = DbHelperSQL.SetUpDbContext(Maticsoft.Common.MatClientParameters.GetDBName(), DBName))
                {
                    object parameters = new { BillID = BillID };
                    return DbHelperSQL.RunProcedure(context, strsql, parameters, null, null, CommandType.Text);
                }
            }
            else
                return new DataTable();
        }

       /// <summary>
       /// 根据装车单编号获取对应源单状态
       /// </summary>
       /// <param name="CarLoadBillID"></param>
       /// <returns></returns>
        public override DataTable GetCarLoadSourceBillStatusInfo(string CarLoadBillID, string DBName)
        {
            using (DbContext context = DbHelperSQL.SetUpDbContext(Maticsoft.Common.MatClientParameters.GetDBName(), DBName))
            {
                // The procedure receives a parameter named BillID, so the CarLoadBillID argument
                // is renamed through the anonymous object's property.
                object parameters = new { BillID = CarLoadBillID };
                return DbHelperSQL.RunProcedure(context, "pro_GetCarLoadSourceBillStatus", parameters, null, null, CommandType.StoredProcedure);
            }
        }

        public override DataTable GetCarLoadMapBtypeTableSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, int page, int pageSize, string DBName)
        {
            string BillTypeID = "";
            // OutDispatch and ProduceDispatch both use CarLoadBillTypeID as the key column of the
            // ctb join below. Any other value uses SCarLoadBillTypeID.
            if (DispatchBillType.Equals("OutDispatch"))
            {
                BillTypeID = "CarLoadBillTypeID";
            }
            else if (DispatchBillType.Equals("ProduceDispatch"))
            {
                BillTypeID = "CarLoadBillTypeID";
            }
            else
            {
                BillTypeID = "SCarLoadBillTypeID";
            }
            string join = "";
            string limit = "";
            // The helper's returned fragment goes into the select list, and it fills join and
            // limit by ref. Limit is appended right after the fixed condition source.SBillTypeName
            // = '', so its text has to continue that WHERE clause.
            string strwhere = GetCarLoadMapBtypeTableSummary_Search(clbs, DispatchBillType, ref join, ref limit, DBName);
        
            string sqlall = string.Format(@"select {0} from vwMoveMapSourceBillOut source
                                                                left join tblCarLoadBill carbill on source.CarLoadBillID = carbill.BillID left join
                                                                tblCarLoadMapBtype car on car.BillID = source.SourceBillID
                                                                {1}", strwhere, "where source.SBillTypeName = ''");
            // The first cell of the count query is unboxed straight to int, so it must come back
            // as a non-null SQL int.
            count = (int)DbHelperSQL.GetSingle(DbHelperSQL.SetUpDbContext(Maticsoft.Common.MatClientParameters.GetDBName(), DBName), sqlall);

            // Paging uses ROW_NUMBER ordered by IncomingDate descending: rows numbered above (page
            // - 1) * pageSize are kept, and TOP pageSize of them are taken. With page 3 and
            // pageSize 20 that is rownumber > 40, giving rows 41 to 60; page 1 gives rownumber >
            // 0.
            string[] b = { @"SELECT top ", pageSize.ToString(), @" source.ilid,source.SourceBillID, source.MatID
                                                                   , source.Additional,source.prohid,source.MoveBillID,source.SOutBillID,source.LOutDispatchBillID,source.SBillTypeName,", strwhere, @",carbill.BillID CarLoadBillID,source.IBillTypeName
                                                                  FROM(
                                                                    select * from (select ROW_NUMBER() over (order by IncomingDate desc) as rownumber, source.*
                                                                  from vwMoveMapSourceBillOut source) source where source.rownumber >", ((page - 1) * pageSize).ToString(), @") source
                                                                left join tblCarLoadBill carbill on source.CarLoadBillID = carbill.BillID left join
                                                                tblCarLoadMapBtype car on car.BillID = source.SourceBillID
                                                                left JOIN tblCarLoadMapBtype ctb ON ctb.", BillTypeID, @" = source.SourceBillID AND ctb.Btypeno = source.Btypeno ", join,
                                                                " where source.SBillTypeName = '' ", limit, @""};
            string strsql = string.Concat(b);
        return DbHelperSQL.Query(DbHelperSQL.SetUpDbContext(Maticsoft.Common.MatClientParameters.GetDBName(), DBName), strsql).Tables[0];
                                                         
        }

        /// <summary>
        /// Unpaged variant with the same helper and the same empty-SBillTypeName filter, each row
        /// numbered by IncomingDate descending. Only the helper's returned fragment is used here,
        /// not join or limit.
        /// </summary>
        public override DataTable GetCarLoadMapBtypeListSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, string DBName)
        {
            string join = "";
            string limit = "";

            string strwhere = GetCarLoadMapBtypeTableSummary_Search(clbs, DispatchBillType, ref join, ref limit, DBName);

            string strsql = string.Format(@"select  ROW_NUMBER() over (order by source.IncomingDate desc) as rownumber,{0} from vwMoveMapSourceBillOut source
                                                                left join tblCarLoadBill carbill on source.CarLoadBillID = carbill.BillID left join
                                                                tblCarLoadMapBtype car on car.BillID = source.SourceBillID {1}", strwhere, "where source.SBillTypeName = ''");
            return DbHelperSQL.Query(DbHelperSQL.SetUpDbContext(Maticsoft.Common.MatClientParameters.GetDBName(), DBName), strsql).Tables[0];
        }
    }
}
