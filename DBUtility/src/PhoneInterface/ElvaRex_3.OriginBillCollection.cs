/*
 * Merges available amounts from an origin bill into collection details, marks a print as
 * successful, and reads a sign record with its item lines and detail rows, each against a named
 * database. The collection method first queries the origin bill through a stored procedure. It
 * then builds one SQL batch of UPDATE and INSERT statements and runs it in a single transaction.
 * The other two methods send text SQL through DbHelperSQL, using a connection string built from
 * the database name. Every string placed inside a quoted SQL literal goes through EscapeSqlLiteral
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System.Text;

using WLT.HashObject;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 98(9.1)
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取产品原单（采购入库单、产品销售出库单）回款数据，并按原单可用金额写入收款明细
        /// </summary>
        public override int GetOriginBillCollectionData(string DbName, string EditionName, string BillID, string BillType, List<BillGathering> BillGatheringList)
        {
            decimal availableMoney = 0;
            Int32? timeOut = null;
            CommandType? commandType = null;
            // Result flag: 1 only when the batch reports more than zero affected rows, 0 otherwise
            // and 0 after any exception.
            int errorFlag = 0;
            try
            {
                string originBillCode = string.Empty;
                // BillType picks the query code: S104 maps to the purchase query, S79 to the sale
                // outward query, and any other value, null included, to the store bill query.
                switch (BillType)
                {
                    case "BT-ERPV3-S104":
                        originBillCode = "ERPV3_ST_PurchaseBillQueryProc";
                        break;
                    case "BT-ERPV3-S79":
                        originBillCode = "ERPV3_ST_SaleOutwarehouseBillQueryProc";
                        break;
                    default:
                        originBillCode = "ERPV3_ST_StoreBillQueryProc";
                        break;
                }

                // The format string has no placeholders, so proc is simply "WebServiceProc".
                string proc = string.Format("WebServiceProc", new object[0]);
                StringBuilder originBillSql = new StringBuilder();
                using (DbContext db = new DbContext(WLT.HashObject.DbType.GetDbTypeBySimpleName(), DbName))
                {
                    // The procedure receives the chosen query code paired with the bill ID, so a
                    // single procedure serves all three bill kinds.
                    KeyValueParameters2<string, string> parameters = new KeyValueParameters2<string, string>(originBillCode, BillID);
                    timeOut = null;
                    DataTable originBillTable = DBExecutor.GetDataTable(db, proc, parameters, null, timeOut, CommandType.StoredProcedure);
                    bool parseSucceed = false;
                    availableMoney = 0;

                    #region 收款明细的SQL
                    // @Now is declared once per batch, so every row inserted by this call gets the
                    // same CreateTime.
                    originBillSql.Append("DECLARE @Now DATETIME; ");
                    originBillSql.Append("SET @Now = GETDATE(); ");
                    #endregion
                    // For each gathering, rows are scanned until the first one whose
                    // ChargeItem_Code equals bg.Code. For example, Money "100" with AvailableMoney
                    // 25 becomes "125".
                    foreach (BillGathering bg in BillGatheringList)
                    {
                        foreach (DataRow dr in originBillTable.Rows)
                        {
                            if (dr["ChargeItem_Code"].ToString() == bg.Code)
                            {
                                parseSucceed = true;
                                availableMoney = StringUtility.ConvertToDecimal(dr["AvailableMoney"]);
                                BillGathering cbg = bg;
                                decimal money = StringUtility.ConvertToDecimal(bg.Money) + availableMoney;
                                cbg.Money = money.ToString();
                                break;
                            }
                        }
                        // A matched code produces an UPDATE and an unmatched one produces an
                        // INSERT; the flag is reset so the next gathering starts unmatched.
                        if (parseSucceed)
                        {
                            parseSucceed = false;
                            originBillSql.Append("UPDATE ERPV3_CS_UrgeDetail ");
                            originBillSql.Append(string.Format("SET Urge_Sum = '{0}' ", EscapeSqlLiteral(bg.Money)));
                            originBillSql.Append("WHERE 1 = 1 ");
                            // The UPDATE is restricted only by ChargeItem_Code, so every detail
                            // row with that code receives the new sum.
                            originBillSql.Append(string.Format("AND ChargeItem_Code = '{0}'; ", EscapeSqlLiteral(bg.Code)));
                        }
                        else
                        {
                            originBillSql.Append("INSERT INTO ERPV3_CS_UrgeDetail (ChargeItem_Code, Urge_Sum, CreateTime) ");
                            originBillSql.Append(string.Format("VALUES ('{0}', ", EscapeSqlLiteral(bg.Code)));
                            originBillSql.Append("CAST(");
                            // Money goes in as quoted text and is cast to DECIMAL(18, 2) by the
                            // server.
                            originBillSql.Append(string.Format("'{0}' AS DECIMAL(18, 2)), ", EscapeSqlLiteral(bg.Money)));
                            originBillSql.Append("@Now); ");
                        }
                    }

                    // The connection is opened only when closed, because a transaction can only be
                    // started on an open connection.
                    if (db.State == ConnectionState.Closed)
                    {
                        db.Open();
                    }
                    try
                    {
                        db.BeginTransaction();
                        string sql = originBillSql.ToString();
                        parameters = new KeyValueParameters2<string, string>(originBillCode, BillID);
                        timeOut = null;
                        commandType = null;
                        // The whole batch runs as one command. The commit happens whether or not
                        // any rows were affected; only errorFlag records the count.
                        if (DBExecutor.ExecuteNonQuery(db, sql, parameters, db.Transaction, timeOut, commandType) > 0)
                        {
                            errorFlag = 1;
                        }
                        db.Commit();
                    }
                    catch (Exception)
                    {
                        // Rollback is attempted only if a transaction is active, for example not
                        // when BeginTransaction itself failed. The rethrow then reaches the outer
                        // catch.
                        if (db.InTransaction)
                        {
                            db.Rollback();
                        }
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the full exception text and turned into 0, so a caller
                // sees the same result as a batch that affected no rows.
                errorFlag = 0;
                LogHelper.WriteLog("GetOriginBillCollectionData方法里面内部错误！", ex.ToString());
            }
            return errorFlag;
        }

        public override bool SubmitGraspBillPrintSuccess(SubmitGraspBillPrintSuccess model)
        {
            string currency = GetCurrencyName(model.PVODetailID, model.DbName);
            // The procedure is invoked as EXEC text with the print info code and the currency name
            // as two quoted arguments.
            string printCode = string.Format("EXEC ERPV3_ST_GraspBillPrintSuccessProc '{0}', '{1}'", EscapeSqlLiteral(model.PrintInfoCode), EscapeSqlLiteral(currency));
            int count = DbHelperSQL.ExecuteSql(SPDbHelper.GetConnectionString(SPDbHelper.BaseSystemInfo(), model.DbName), printCode);
            // The affected count is not checked; true is returned whenever ExecuteSql returns
            // without throwing.
            return true;
        }

        public override HashObject GetSignDetailBySignID(Model.JsonClass.GetSignDetailBySignID model)
        {
            HashObject ht = new HashObject();
            string signTime = "";
            // Each non-empty sign time adds an AND clause after WHERE 1 = 1. If both are empty, no
            // filter applies and all rows are read.
            if (!string.IsNullOrEmpty(model.Sign01))
            {
                signTime = string.Concat(signTime, " AND Sign01Time = '", EscapeSqlLiteral(model.Sign01), "' ");
            }
            if (!string.IsNullOrEmpty(model.Sign02))
            {
                signTime = string.Concat(signTime, " AND Sign02Time = '", EscapeSqlLiteral(model.Sign02), "' ");
            }
            string sql = string.Format(@"SELECT * FROM ERPShare_CM_Sign sign WHERE 1 = 1 {0}", signTime);
            DataTable sdt = DbHelperSQL.Query(SPDbHelper.GetConnectionString(SPDbHelper.BaseSystemInfo(), model.DbName), sql).Tables[0];
            // When nothing matches, a blank NewRow is serialized, so the "Data" key is present
            // either way.
            if (sdt.Rows.Count > 0)
            {
                ht.Add("Data", new JsonUtility().SerializerToHashObject(sdt, sdt.Rows[0]));
            }
            else
            {
                ht.Add("Data", new JsonUtility().SerializerToHashObject(sdt, sdt.NewRow()));
            }
            // The same signTime fragment is reused, so Sign01Time and Sign02Time must resolve in
            // this joined query as well.
            sql = string.Format(@"SELECT tab.PDE_Quantity AS 'PDE_Quantity' , prod.Code AS 'PR_Product_Code',prod.ShortName AS 'PR_Product_Name',tab.PDE_SerialNumber,tab.PDE_UniquenessCode,tab.PDE_ReferSerialNumber,tab.Com_SiteDoc_PK 
FROM vi_CM_BomTableSum tab INNER JOIN ERPV3_ST_ProjBill_Serv bill ON tab.PDE_OriginBillDtl_FK = bill.ErpV3_ST_ProjBill_Serv_PK
LEFT JOIN ERPV3_PR_Product prod ON prod.ErpV3_PR_Product_PK = tab.PR_Product_FK
 WHERE 1 = 1 {0}", signTime);
            sdt = DbHelperSQL.Query(SPDbHelper.GetConnectionString(SPDbHelper.BaseSystemInfo(), model.DbName), sql).Tables[0];
            if (sdt.Rows.Count > 0)
            {
                ht.Add("Table", new JsonUtility().SerializerToHashObject(sdt, sdt.Rows[0]));
            }
            else
            {
                ht.Add("Table", new JsonUtility().SerializerToHashObject(sdt, sdt.NewRow()));
            }
            sql = string.Format(@"SELECT * FROM ERPShare_CM_SignDetail WHERE 1 = 1 {0}", signTime);
            sdt = DbHelperSQL.Query(SPDbHelper.GetConnectionString(SPDbHelper.BaseSystemInfo(), model.DbName), sql).Tables[0];
            // Unlike "Data" and "Table", which hold only the first row, "List" carries every
            // matching detail row.
            ht.Add("List", new JsonUtility().SerializerToArrayList(sdt));
            // The three result parts are wrapped with status "1" and empty message fields.
            return new ResultHelper().CreateResult("1", "", "", ht);
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Single quotes are doubled so the value stays inside its quoted literal, e.g. a'b
            // becomes a''b. Null returns null, which string.Format renders as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
