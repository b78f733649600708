/*
 * Reads gift-exchange report data and lookup lists through stored procedures on the SQL Server
 * helper for DBName. The two report methods turn optional query fields into where-fragments with
 * StringHelper.GetWhereSql and pass them positionally to the procedures. The paged report runs a
 * count procedure and a page procedure with the same fragments. Lookup lists go through
 * Web_BasicDataSelect with a table label, column list, filter and order. The lottery ticket list
 * is post-processed to strip leading dashes and zeros from its codes.
 */
using System;
using System.Linq;
using System.Data;
using static Model.Web_Query;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {

        public override DataTable GetEmployeeSelectN(string DBName)
        {
            // The column argument pairs employee columns with driver names, and the filter and
            // order arguments keep DelFlag = 0 rows sorted by F_SortCode ascending.
            return DbHelperSQL.GetSQLHelper(DbHelperSQL.ConnectionString, DBName).ExecuteDataset("exec Web_BasicDataSelect '单位员工表','F_EmployeeCode=BillDriver,F_EmployeeName=F_DriverName,F_SortCode,DelFlag','DelFlag = 0','F_SortCode ASC'").Tables[0];
        }

        public override DataTable GetSaleGiftExchangeGiveBackReportDetails(Query_SaleGiftExchangeGiveBackReport qsg, string DBName)
        {
            string otherwheresql = "";
            string TypeSql = "";
            string IdSql = "";
            string FormatSql = "";
            #region
            // Each fragment is built from a four-slot array holding the fragment so far, the
            // column, the value and the operator. Splitting "name|||" yields exactly four slots,
            // and all of them are then overwritten.
            if (qsg.F_IdMethod != null && qsg.F_IdMethod != "")
            {
                string[] s1 = "F_IdMethod|||".Split('|');
                s1[0] = otherwheresql;
                s1[1] = "F_IdMethod";
                s1[2] = qsg.F_IdMethod;
                s1[3] = "=";
                otherwheresql = StringHelper.GetWhereSql(s1);
            }
            else if (qsg.F_IdMethodString != null && qsg.F_IdMethodString != "")
            {
                string[] s1 = "A.F_IdMethod|||".Split('|');
                s1[0] = IdSql;
                s1[1] = "A.F_IdMethod";
                s1[2] = qsg.F_IdMethodString;
                s1[3] = "LIKE";
                IdSql = StringHelper.GetWhereSql(s1);
            }

            if (qsg.F_TypeCode != null && qsg.F_TypeCode != "")
            {
                string[] s1 = "E.F_TypeCode|||".Split('|');
                s1[0] = TypeSql;
                s1[1] = "E.F_TypeCode";
                s1[2] = qsg.F_TypeCode;
                s1[3] = "LIKE";
                TypeSql = StringHelper.GetWhereSql(s1);
            }
            
            if (qsg.F_FormatExgGiftTicketCode != null && qsg.F_FormatExgGiftTicketCode != "")
            {
                string[] s1 = "F.F_FormatId|||".Split('|');
                s1[0] = FormatSql;
                s1[1] = "F.F_FormatId";
                s1[2] = qsg.F_FormatExgGiftTicketCode;
                s1[3] = "=";
                FormatSql = StringHelper.GetWhereSql(s1);
            }
            #endregion
            // The procedure takes the fragments in the order type, format, id, other; a filter
            // that was not set passes as an empty string.
            return DbHelperSQL.RunProcedure(DbHelperSQL.GetSQLHelper(DbHelperSQL.ConnectionString, DBName), "Web_SaleGiftExchangeGiveBackReportDetails", new object[] { TypeSql, FormatSql, IdSql, otherwheresql }, "ds").Tables[0];
        }

        public override DataTable GetSaleGiftExchangeGiveBackReport(Query_SaleGiftExchangeGiveBackReport qsg, int pageSize, int page, ref int count, string DBName)
        {
            string otherwheresql = "";
            string TypeSql = "";
            string IdSql = "";
            string FormatSql = "";
            #region
            if (qsg.F_IdMethod != null && qsg.F_IdMethod != "")
            {
                string[] s1 = "F_IdMethod|||".Split('|');
                s1[0] = otherwheresql;
                s1[1] = "F_IdMethod";
                s1[2] = qsg.F_IdMethod;
                s1[3] = "=";
                otherwheresql = StringHelper.GetWhereSql(s1);
            }
            else if (qsg.F_IdMethodString != null && qsg.F_IdMethodString != "")
            {
                string[] s1 = "A.F_IdMethod|||".Split('|');
                s1[0] = IdSql;
                s1[1] = "A.F_IdMethod";
                s1[2] = qsg.F_IdMethodString;
                s1[3] = "LIKE";
                IdSql = StringHelper.GetWhereSql(s1);
            }

            // TypeSql is chained. The employee filter is built first, and the gift filter receives
            // it as the fragment so far, so both conditions end up in the one argument.
            if (qsg.F_TypeId != null && qsg.F_TypeId != "")
            {
                string[] s1 = "C.F_EmployeeId|||".Split('|');
                s1[0] = TypeSql;
                s1[1] = "C.F_EmployeeId";
                s1[2] = qsg.F_TypeId;
                s1[3] = "=";
                TypeSql = StringHelper.GetWhereSql(s1);
            }
            if (qsg.F_GiftId != null && qsg.F_GiftId != "")
            {
                string[] s1 = "D.F_PTypeId|||".Split('|');
                s1[0] = TypeSql;
                s1[1] = "D.F_PTypeId";
                s1[2] = qsg.F_GiftId;
                s1[3] = "=";
                TypeSql = StringHelper.GetWhereSql(s1);
            }

            if (qsg.F_FormatExgGiftTicketCode != null && qsg.F_FormatExgGiftTicketCode != "")
            {
                string[] s1 = "F.F_FormatId|||".Split('|');
                s1[0] = FormatSql;
                s1[1] = "F.F_FormatId";
                s1[2] = qsg.F_FormatExgGiftTicketCode;
                s1[3] = "=";
                FormatSql = StringHelper.GetWhereSql(s1);
            }
            #endregion
            // count comes from the first cell of the count procedure's result over the same
            // fragments. page and pageSize go only to the page procedure.
            count = Common.ConvertHelper.ToInt32(DbHelperSQL.RunProcedure(DbHelperSQL.GetSQLHelper(DbHelperSQL.ConnectionString, DBName), "Web_ExchangeGiveBackReport", new object[] { TypeSql, FormatSql, IdSql, otherwheresql }, "ds").Tables[0].Rows[0][0]);
            return DbHelperSQL.RunProcedure(DbHelperSQL.GetSQLHelper(DbHelperSQL.ConnectionString, DBName), "Web_SaleGiftExchangeGiveBackReport", new object[] { TypeSql, FormatSql, IdSql, otherwheresql, page, pageSize }, "ds").Tables[0];
        }

        public override DataTable GetPtypeSelect(string DBName)
        {
            return DbHelperSQL.GetSQLHelper(DbHelperSQL.ConnectionString, DBName).ExecuteDataset("exec Web_BasicDataSelect '礼品表','F_PTypeId,F_PTypeCode,F_PTypeName,F_PTypeTelCode,DelFlag','DelFlag = 0','F_SortCode'").Tables[0];
        }

        public override DataTable GetBelrator_LotteryTicketType(int pageSize, int page, string ticketType, string DBName)
        {
            DbHelperSQL helper = DbHelperSQL.GetSQLHelper(DbHelperSQL.ConnectionString, DBName);
            // The call is assembled from nine pieces. For example, pageSize 20, ticketType "2" and
            // page 3 give exec Web_TicketListTcnn 20,1,3,'F_DelFlag = 1'. Any other ticketType,
            // including null, sets both flags to 0.
            string[] query = new string[9];
            query[0] = "exec Web_TicketListTcnn ";
            query[1] = Convert.ToString(pageSize);
            query[2] = ",";
            int typeFlag;
            if (ticketType != "2")
            {
                typeFlag = 0;
            }
            else
            {
                typeFlag = 1;
            }

            query[3] = Convert.ToString(typeFlag);
            query[4] = ",";
            query[5] = Convert.ToString(page);
            query[6] = ",'F_DelFlag = ";
            int delFlag;
            if (ticketType != "2")
            {
                delFlag = 0;
            }
            else
            {
                delFlag = 1;
            }
            query[7] = Convert.ToString(delFlag);
            query[8] = "'";
            DataTable table2 = helper.ExecuteDataset(string.Concat(query)).Tables[0];
            // Each F_LotteryCode is rewritten in place, with leading dashes removed first and
            // leading zeros next. So "-0012" becomes "12", but "0-12" becomes "-12", because its
            // dash is not leading when dashes are trimmed.
            var rows = table2.Rows.GetEnumerator();
            try
            {
                while (rows.MoveNext())
                {
                    DataRow row = (DataRow)(rows.Current);
                    string columnName = "F_LotteryCode";
                    // Convert.ToString of DBNull gives an empty string, so a null code is written
                    // back as empty.
                    string code = System.Convert.ToString(row["F_LotteryCode"]);
                    char[] dashChars = new char[1];
                    dashChars[0] = '-';
                    string trimmed = code.TrimStart(dashChars);
                    char[] zeroChars = new char[1];
                    zeroChars[0] = '0';
                    trimmed = trimmed.TrimStart(zeroChars);
                    row[columnName] = trimmed;
                }

            }
            finally
            {
                // The finally block disposes the row enumerator when it implements IDisposable.
                System.IDisposable disposable = rows as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            return table2;

        }

        public override DataTable GetBillBodyByBillId(string DBName, string BillId)
        {
            // The id is embedded as a quoted literal in the filter argument, while the column and
            // order arguments are passed as empty strings.
            string whereSql = "F_BillBodyId=" + QuoteSqlLiteral(BillId);
            return DbHelperSQL.RunProcedure(DbHelperSQL.GetSQLHelper(DbHelperSQL.ConnectionString, DBName), "Web_BasicDataSelect", new object[] { "票单商品子表", "", whereSql, "" }, "ds").Tables[0];
        }

        private static string QuoteSqlLiteral(string value)
        {
            // Null becomes '' and single quotes are doubled, so a'b becomes 'a''b'.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }


        /// <summary>
        /// 礼品类型
        /// </summary>
        public override DataTable GetStypeSelect(string DBName)
        {
            // Uses the same lookup pattern as the gift list, for the gift-type table label,
            // keeping DelFlag = 0 rows ordered by F_SortCode.
            return DbHelperSQL.GetSQLHelper(DbHelperSQL.ConnectionString, DBName).ExecuteDataset("exec Web_BasicDataSelect '礼品类型表','F_STypeId,F_STypeCode,F_STypeName,F_STypeTelCode,DelFlag','DelFlag = 0','F_SortCode'").Tables[0];
        }

    }
}
