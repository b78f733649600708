/*
 * Imports promotion plans for a date window into the promotion order tables of the database chosen
 * by DBName. Each row read from h_PTInversion produces a new promotion bill code, a promotion ID,
 * and one batch that inserts the order header and its operation log entry. When that batch affects
 * rows, four lookups copy product, supplier and store details under the same promotion ID.
 * GetNewBillCode builds codes as "CX" plus today's yyyyMMdd plus a three-digit sequence taken from
 * the current day's highest promotion code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using Maticsoft.DBUtility;


namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 同步单据类
    /// </summary>
   
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        //导入促销数据;传入：单据编号，开始日期，结束日期，供应商IDs;输出：bool
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // endDate1 fills {0} and is compared with Fexch_date; staDate fills {1} and is
            // compared with Fval_date. Single quotes are doubled so each value stays inside its
            // SQL literal, and null becomes an empty string. Only rows with source '10000', a name
            // starting with a digit and rate type 'PO|FISCAL' are kept.
            string str = string.Format(@"SELECT convert(int, RTRIM(Fexch_name)) 
FROM h_PTInversion 
WHERE Fval_date <= CONVERT(datetime, '{1}') 
AND Fexch_date >= CONVERT(datetime,'{0}') 
AND Fexch_src = '10000' 
AND Fexch_name like '[0-9]%' 
AND FCcyRateType = 'PO|FISCAL'", (endDate1 ?? string.Empty).Replace("'", "''"), (staDate ?? string.Empty).Replace("'", "''"));
            // Every read and write in this method goes to the same database, resolved from the
            // shared connection string and DBName.
            DataTable dsbtypeid = SqlHelper.Query(DbName.DBNAME(PubConstant.ConnectionString, DBName), str).Tables[0];
            string Num = string.Empty;
            string staTime = string.Empty;
            string endTimes = string.Empty;
            string DmNo = string.Empty;
            string InCode = string.Empty;
            string SoCode = string.Empty;

            // An empty result returns false and writes nothing; any returned rows lead to true,
            // whether or not each insert succeeds.
            if (dsbtypeid.Rows.Count > 0)
            {
                for (int j = 0; j < dsbtypeid.Rows.Count; j = j + 1)
                {
                    // The incoming billCode argument is replaced for each row, so each imported
                    // promotion gets its own code.
                    billCode = GetNewBillCode(DBName);        //生成单据号
                    InCode = SaveMasterPromotionOrder();

                    // Row dates are stored as yyyy-MM-dd strings for the StartTime and EndTime
                    // columns.
                    DateTime endTime = Convert.ToDateTime(dsbtypeid.Rows[j]["BeginDate"].ToString());
                    staTime = endTime.ToString("yyyy-MM-dd");
                    DateTime endTimes2 = Convert.ToDateTime(dsbtypeid.Rows[j]["EndDate"].ToString());
                    endTimes = endTimes2.ToString("yyyy-MM-dd");
                    DmNo = "0";
                    // This fixed placeholder time is written as the approval date of an order that
                    // has not yet been approved.
                    string StrOldTime = "1999-11-11 00:00:00";
                    string log = "促销计划单导入自";
                    string source = dsbtypeid.Rows[j]["BillCode"].ToString();
                    DateTime billTime = Convert.ToDateTime(dsbtypeid.Rows[j]["BillDate"].ToString());
                    // The explanation combines the log prefix, the source bill code and its bill
                    // date. For example, source "A1" dated on the 5th of a month yields the prefix
                    // + "A1" + yyyyMM05.
                    SoCode = log + source + billTime.ToString("yyyyMMdd");
                    //促销单信息
                    string combills = "Insert into Tab_PromotionOrderControl(";
                    combills += "PromotionID,PromotionBillCode,PromotionExplain,DocumentMakers,IfBanPromotion,";
                    combills += "IsDone,DocumentDate,operator_Refrence,DocumentTime,SupplierIDs,";
                    combills += "StartTime,EndTime,IsUse,ApprovalName,ApprovalDate,InitiatingName,";
                    combills += "InitiatingStaff,InitiatingDate)";
                    combills += "VALUES(";
                    combills += "@PromotionID,@PromotionBillCode,@PromotionExplain,@DocumentMakers,@IfBanPromotion,";
                    combills += "@IsDone,@DocumentDate,@operator_Refrence,@DocumentTime,@SupplierIDs,";
                    combills += "@StartTime,@EndTime,@IsUse,@ApprovalName,@ApprovalDate,@InitiatingName,";
                    combills += "@InitiatingStaff,@InitiatingDate)";

                    //操作记录日志
                    string rquery = "Insert into Tab_OperationLogForm(";
                    rquery += "SourceFlag,OperationFlag,BillCode,OperationNoteCode,OperationLogDesc,OperationStaff,";
                    rquery += "OperationDate,ApprovalStaff,ApprovalDate,ApprovalState)";
                    rquery += "VALUES(";
                    rquery += "@SourceFlag,@OperationFlag,@BillCode,@OperationNoteCode,@OperationLogDesc,@OperationStaff,";
                    rquery += "@OperationDate,@ApprovalStaff,@ApprovalDate,@ApprovalState)";
                    // Both inserts run as one batch, so the single parameter list below serves
                    // both statements. @ApprovalDate is therefore the placeholder time in both the
                    // order and the log row.
                    Num = combills + ";" + rquery;

                    // Only the part of the bill code before the first comma is stored. An empty
                    // code from GetNewBillCode stays empty.
                    int rows = SqlHelper.ExecuteSql(DbName.DBNAME(PubConstant.ConnectionString, DBName), Num,
                        new SqlParameter("@PromotionID", InCode),
                        new SqlParameter("@PromotionBillCode", billCode.Split(new char[] { ',' })[0]),
                        new SqlParameter("@PromotionExplain", SoCode),
                        new SqlParameter("@DocumentMakers", LoginId),
                        new SqlParameter("@IfBanPromotion", 0),
                        new SqlParameter("@IsDone", 0),
                        new SqlParameter("@DocumentDate", DateTime.Now.ToString().Replace("/", "-")),
                        new SqlParameter("@operator_Refrence", GzType.ERPA8Name),
                        new SqlParameter("@DocumentTime", "00:00:00"),
                        new SqlParameter("@SupplierIDs", DmNo),
                        new SqlParameter("@StartTime", staTime),
                        new SqlParameter("@EndTime", endTimes),
                        new SqlParameter("@IsUse", 1),
                        new SqlParameter("@ApprovalName", ""),
                        new SqlParameter("@ApprovalDate", Convert.ToDateTime(StrOldTime)),
                        new SqlParameter("@InitiatingName", ""),
                        new SqlParameter("@InitiatingStaff", ""),
                        new SqlParameter("@InitiatingDate", DateTime.Now),
                        new SqlParameter("@SourceFlag", GzType.ERPA8),
                        new SqlParameter("@OperationFlag", GzType.查询),
                        new SqlParameter("@BillCode", InCode),
                        new SqlParameter("@OperationNoteCode", ""),
                        new SqlParameter("@OperationLogDesc", log),
                        new SqlParameter("@OperationStaff", ""),
                        new SqlParameter("@OperationDate", DateTime.Now),
                        new SqlParameter("@ApprovalStaff", ""),
                        new SqlParameter("@ApprovalState", GzType.审核)    //0代表未审核，1代表已审核[流程类型]
                        );

                    string remark1 = dsbtypeid.Rows[j]["Remark1"].ToString();
                    string remark2 = dsbtypeid.Rows[j]["Remark2"].ToString();
                    string remark3 = dsbtypeid.Rows[j]["Remark3"].ToString();
                    string remark4 = dsbtypeid.Rows[j]["Remark4"].ToString();
                    string remark5 = dsbtypeid.Rows[j]["Remark5"].ToString();
                    string remark6 = dsbtypeid.Rows[j]["Remark6"].ToString();

                    // Detail rows are copied only when the header batch wrote at least one row.
                    // Remark1–3 feed the product lookup, Remark4 the supplier lookup, Remark5 the
                    // product-store lookup and Remark6 the supplier-store lookup.
                    if (rows > 0)
                    {
                        int will = ProductSearch(InCode, remark1, remark2, DBName, remark3);
                        int will1 = SupplierSearch(InCode, remark4, DBName);
                        int will2 = ProductSearchStore(InCode, remark5, DBName);
                        int will3 = SupplierSearchStore(InCode, remark6, DBName);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        //获取最新单据号
        /// <summary>
        /// 
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        private string GetNewBillCode(string DBName)
        {
            string com = string.Empty;
            string encmb = null;
            // The current day's highest promotion code is looked up by the bill type name.
            DataTable dt = GetCurDateMaxBillCode(BillResultMessageInfo.促销单.ToString(), DBName);
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                // The two-character prefix is dropped, leaving the date digits and the sequence.
                encmb = dt.Rows[0][0].ToString().Substring(2);
            }
            else
            {
                // With no stored code, the dashed date stands in. Its first eight characters never
                // equal today's yyyyMMdd, so the sequence starts at 001.
                encmb = DateTime.Now.ToString("yyyy-MM-dd");
            }

            string oldbillcode = encmb;
            string aa = string.Empty;


            if (oldbillcode != BillResultMessageInfo.促销单.ToString())
            {
                string headcode = oldbillcode.Substring(0, 8);
                // The first eight characters are the date and the rest is the sequence number. For
                // example, "CX" + today + "007" gives i = 7.
                int i = Convert.ToInt32(oldbillcode.Substring(8, oldbillcode.Length - 8));
                // On the same day the sequence is incremented and padded to three digits, so 7
                // becomes "008". Numbers above 999 keep all their digits.
                if (headcode == DateTime.Now.ToString("yyyyMMdd"))
                {
                    i = i + 1;
                    aa = headcode + (i.ToString().PadLeft(3, '0'));
                }
                else
                {
                    aa = DateTime.Now.ToString("yyyyMMdd") + "001";
                }
            }

            // The CX prefix is added only when the lookup returned a row; otherwise an empty code
            // is returned.
            if (dt.Rows.Count > 0)
            {
                com = "CX" + aa;
            }

            return com;
        }
    }
}
