/*
 * Runs report and lookup queries for the phone interface against a database named in each call,
 * using a new DbHelperSQL built from the class connection string and that name.
 * BillBodyPTypeCheckSerial uses ActionType and TranType to choose between a serial count, a
 * parameter echo and a Series listing. GetInventoryWarnReport builds a paged warning query over a
 * table whose name comes from GetInventoryWarnReportTime. Values are bound through parameter
 * dictionaries, while table names and filter fragments are spliced into the SQL text with
 * string.Format.
 */
namespace DBUtility.PhoneInterface
{
    using DBUtility;
    using DBUtility.PhoneInterface;
    using Model.JsonClass;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;

    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable BillBodyPTypeCheckSerial(BillBodyPTypeCheckSerialObject back)
        {
            string sql = "";
            string cmdText = string.Empty;
            System.Text.StringBuilder strWhere = new System.Text.StringBuilder();
            Dictionary<string, object> spa = null;

            // Each serial is followed by CR LF and a semicolon, and TrimEnd then drops the
            // trailing semicolons. For example, PSN ["A","B"] gives cmdText "A\r\n;B\r\n".
            foreach (string item in back.PSN)
            {
                cmdText += item + "\r\n;";
            }
            cmdText = cmdText.TrimEnd(';');

            // IsSum and IntegerType act as flags: any non-empty value adds its Status test. If
            // both are set, the two tests together exclude every row.
            if (string.IsNullOrEmpty(back.IsSum) == false)
            {
                strWhere.Append(" AND Status=0 ");
            }
            if (string.IsNullOrEmpty(back.IntegerType) == false)
            {
                strWhere.Append(" AND Status<>0 ");
            }
            // ActionType is compared with the exact text "1,3" and then with "2", so it must not
            // be null. Any other value leaves spa null.
            if (back.ActionType.Equals("1,3"))
            {
                string[] value = new string[] { "1", "3", "7" };
                // A TranType of 1, 3 or 7 counts the matching Series rows. Any other TranType
                // under this action returns a one-row echo of the inputs instead.
                if (value.Contains(back.TranType))
                {
                    // When IsActionOn is "0", the branchno test against the serial list is
                    // bypassed.
                    string sqlCount = @"select count(0) from Series
 LEFT JOIN SKUMapTable ON SKUMapTable.SKUID=Series.SKUID
  WHERE  Series.BillType=@BillType and Series.ShopID=@ShopID AND Series.TranType=@TranType and Series.K3ID=@K3ID {0}
 AND (SKUMapTable.branchno IN ({1}) or '0'=@IsActionOn)";

                    spa = new Dictionary<string, object>();
                    List<string> snParams = new List<string>();
                    int snIndex = 0;
                    // One parameter is created per serial (@SN0, @SN1 and so on), so two serials
                    // produce IN (@SN0,@SN1) and no serial text enters the SQL directly.
                    foreach (string item in back.PSN)
                    {
                        string snName = "@SN" + snIndex++;
                        snParams.Add(snName);
                        spa.Add(snName, (object)item ?? DBNull.Value);
                    }
                    spa.Add("@BillType", (object)back.BillNo ?? DBNull.Value);
                    spa.Add("@ShopID", (object)back.ShopID ?? DBNull.Value);
                    spa.Add("@TranType", (object)back.TranType ?? DBNull.Value);
                    spa.Add("@K3ID", (object)back.K3ID ?? DBNull.Value);
                    spa.Add("@IsActionOn", (object)back.IsActionOn ?? DBNull.Value);

                    object[] odr = new object[] { strWhere.ToString(), string.Join(",", snParams) };
                    sql = string.Format(sqlCount, odr);

                }
                else
                {
                    // This statement only selects its parameters back as one row, with @SN holding
                    // the joined serial text from cmdText.
                    sql = "SELECT @BillType as BillType,@UserID as UserID,@ShopID as ShopID,@TranType as TranType,@K3ID as K3ID,@SN AS SN,@IsSum as IsSum,@STypeID as STypeID,@ActionType as ActionType,@IntegerType as IntegerType";
                    spa = new Dictionary<string, object>();
                    spa.Add("@BillType", (object)back.BillNo ?? DBNull.Value);
                    spa.Add("@UserID", (object)back.UserID ?? DBNull.Value);
                    spa.Add("@ShopID", (object)back.ShopID ?? DBNull.Value);
                    spa.Add("@TranType", (object)back.TranType ?? DBNull.Value);
                    spa.Add("@K3ID", (object)back.K3ID ?? DBNull.Value);
                    spa.Add("@SN", cmdText);
                    spa.Add("@IsSum", (object)back.IsSum ?? DBNull.Value);
                    spa.Add("@STypeID", (object)back.STypeID ?? DBNull.Value);
                    spa.Add("@ActionType", (object)back.ActionType ?? DBNull.Value);
                    spa.Add("@IntegerType", (object)back.IntegerType ?? DBNull.Value);
                }
            }
            else if (back.ActionType.Equals("2"))
            {
                // Action "2" lists full Series rows for the bill, shop and K3ID, filtered only by
                // the Status tests.
                string sqlQuery = @"select Series.* from Series
  WHERE  Series.BillType=@BillType and Series.ShopID=@ShopID and Series.K3ID=@K3ID {0}";

                sql = string.Format(sqlQuery, strWhere.ToString());
                spa = new Dictionary<string, object>();
                spa.Add("@BillType", (object)back.BillNo ?? DBNull.Value);
                spa.Add("@ShopID", (object)back.ShopID ?? DBNull.Value);
                spa.Add("@K3ID", (object)back.K3ID ?? DBNull.Value);
            }

            DbHelperSQL sqlHelper = new DbHelperSQL(this.ConnectionString, back.DBName);
            // When a dictionary exists, the statement runs with parameters. When ActionType
            // matched neither branch, it runs through Query and the first table is returned.
            if (spa != null)
            {
                return sqlHelper.ExecuteSqlForDataTable(sql, new DataTable(), spa);
            }
            DataTable ddHelper = sqlHelper.Query(sql).Tables[0];
            return ddHelper;
        }
        public override DataTable GetBossOneTable(String beginDate, String endDate, String STypeID, String OperatorID, String DBName)
        {
            DbHelperSQL helper = new DbHelperSQL(this.ConnectionString, DBName);
            String sqlBoos = "select * from report_WatchingList";
            Object[] sqOps = new Object[]{
								beginDate
								,endDate
								,STypeID
								,OperatorID
						    
							};
            DataTable table = helper.Query(String.Format(sqlBoos, sqOps), 0).Tables[0];
            return table;
        }
        public override DataTable GetInventoryWarnReport(GetInventoryWarnReportObject model, int pageSize, int pageIndex)
        {
            // tm is the table name returned for the stock date, and it is inserted directly into
            // each FROM clause.
            string tm = GetInventoryWarnReportTime(model.DBName, "RptInventory_Temp", "StockQtyAlert_RptTemp", model.StockDate);

            string where = "";
            // ExpireQty adds an age test only when IsBeginMonth is "0". A value of "1" keeps rows
            // unsold for 90 or more days, "2" keeps exactly 270, and any other value adds nothing.
            if (model.IsBeginMonth == "0")
            {
                if (model.ExpireQty == "1")
                {
                    where = " AND NotSaleDay>=90";
                }
                if (model.ExpireQty == "2")
                {
                    where = " AND NotSaleDay=270";
                }
            }
            else
            {
                where = " ";
            }
            string sql = "";
            // An empty RightShopID adds no shop restriction. Otherwise the condition from
            // GetRightShopWhere is wrapped in parentheses so that its own operators stay grouped
            // against the following AND.
            if (string.IsNullOrEmpty(model.RightShopID))
            {
                // Typeid "22" keeps rows at or below safety stock, "23" applies only the zero
                // filter, and any other value keeps rows whose real_qty is at or below zero.
                if (model.Typeid == "22")
                {
                    // row_number orders rows by SKUID, and the outer filter keeps a single page.
                    // For example, pageIndex 2 with pageSize 20 keeps Index2 21 to 40, while a
                    // pageSize of 0 yields an empty range.
                    sql = string.Format(@"SELECT *FROM 
(SELECT row_number() OVER(ORDER BY SKUID) as Index2,{0}.* FROM {0}
WHERE ActionQty<=SafeQty AND (@IsShowZero=1 OR ActionQty<>0){1}) as PageTable
WHERE Index2 BETWEEN (@pageIndex-1)*@pageSize+1 AND @pageIndex*@pageSize;", tm, where);
                }
                else if (model.Typeid == "23")
                {
                    sql = string.Format(@"SELECT *FROM 
(SELECT row_number() OVER(ORDER BY SKUID) as Index2,{0}.* FROM {0}
WHERE (@IsShowZero=1 OR ActionQty<>0){1}) as PageTable
WHERE Index2 BETWEEN (@pageIndex-1)*@pageSize+1 AND @pageIndex*@pageSize;", tm, where);
                }
                else
                {
                    // The age test is rewritten to use the Inv alias. Each Replace matches only
                    // its own operator form, so no column gets prefixed twice.
                    sql = string.Format(@"SELECT *FROM 
(SELECT row_number() OVER(ORDER BY Inv.SKUID) as Index2,Inv.* FROM {0} Inv
WHERE Inv.real_qty<=0{1}) as PageTable
WHERE Index2 BETWEEN (@pageIndex-1)*@pageSize+1 AND @pageIndex*@pageSize;", tm, where.Replace("NotSaleDay>=", "Inv.NotSaleDay>=").Replace("NotSaleDay=", "Inv.NotSaleDay="));
                }
            }
            else
            {
                if (model.Typeid == "22")
                {
                    sql = string.Format(@"SELECT *FROM 
(SELECT row_number() OVER(ORDER BY SKUID) as Index2,{0}.* FROM {0}
WHERE ({1}) AND ActionQty<=SafeQty AND (@IsShowZero=1 OR ActionQty<>0){2}) as PageTable
WHERE Index2 BETWEEN (@pageIndex-1)*@pageSize+1 AND @pageIndex*@pageSize;", tm, this.GetRightShopWhere("ShopID", model.RightShopID), where);
                }
                else if (model.Typeid == "23")
                {
                    sql = string.Format(@"SELECT *FROM 
(SELECT row_number() OVER(ORDER BY SKUID) as Index2,{0}.* FROM {0}
WHERE ({1}) AND (@IsShowZero=1 OR ActionQty<>0){2}) as PageTable
WHERE Index2 BETWEEN (@pageIndex-1)*@pageSize+1 AND @pageIndex*@pageSize;", tm, this.GetRightShopWhere("ShopID", model.RightShopID), where);
                }
                else
                {
                    sql = string.Format(@"SELECT *FROM 
(SELECT row_number() OVER(ORDER BY Inv.SKUID) as Index2,Inv.* FROM {0} Inv
WHERE ({1}) AND Inv.real_qty<=0{2}) as PageTable
WHERE Index2 BETWEEN (@pageIndex-1)*@pageSize+1 AND @pageIndex*@pageSize;", tm, this.GetRightShopWhere("ShopID", model.RightShopID), where.Replace("NotSaleDay>=", "Inv.NotSaleDay>=").Replace("NotSaleDay=", "Inv.NotSaleDay="));
                }
            }

            DataTable table = new DataTable();
            Dictionary<string, object> spa = new Dictionary<string, object>();
            // IsShowZero is bound as false, so (@IsShowZero=1 OR ActionQty<>0) drops rows with
            // zero ActionQty in the "22" and "23" queries.
            spa.Add("@IsShowZero", false);
            spa.Add("@pageIndex", pageIndex);
            spa.Add("@pageSize", pageSize);

            return new DbHelperSQL(this.ConnectionString, model.DBName).ExecuteSqlForDataTable(sql, table, spa);
        }
    }
}
