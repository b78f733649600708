/*
 * Builds SQL text for a gift-exchange report, its detail rows and several lookup lists, and runs
 * it against the web database chosen by DBName. Each method takes a fixed statement or template
 * from StringResources and fills in filter fragments or arguments by concatenation or
 * string.Format. It then gets a DbHelperSQL from DtHelper.GetWebSQLHelper and returns the table of
 * the resulting DataSet found at an IntConstants index. The two gift-exchange methods build their
 * filters from a Query_SaleGiftExchangeGiveBackReport by the same steps, and the paged one runs a
 * counting query before the page query.
 */
using Holders;
using static Model.Web_Query;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;


namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 销售员
        /// </summary>
        public override DataTable GetEmployeeSelectN(string DBName)
        {
            DbHelperSQL DB = DtHelper.GetWebSQLHelper(DBName);
            // The statement is fixed, so only DBName affects which rows come back.
            string sql = StringResources.GetString(241439);
            DataTable dt = DB.Query(sql).Tables[IntConstants.Get(219080)];
            return dt;
        }

        /// <summary>
        /// 兑换赠品单据详情
        /// </summary>
        public override DataTable GetSaleGiftExchangeGiveBackReportDetails(Query_SaleGiftExchangeGiveBackReport qsg, string DBName)
        {
            string queryString = "";
            string YQueryString = "";
            string YYQueryString = "";
            string YYYQueryString = "";
            // A non-zero rangeCheck adds the date clauses. With an empty BeginDate its value is a
            // constant from IntConstants. Otherwise it is 1 or 0, depending on whether EndDate's
            // emptiness flag equals another constant.
            int rangeCheck = string.IsNullOrEmpty(qsg.BeginDate)
                ? IntConstants.Get(219088)
                : ((string.IsNullOrEmpty(qsg.EndDate) ? 1 : 0) == IntConstants.Get(219084) ? 1 : 0);
            if (rangeCheck != 0)
            {
                // Both range fragments are built the same way. Each is the empty fragment, then a
                // resource prefix, BeginDate, a separator, EndDate and a closing piece, joined in
                // array order. Only the prefixes differ, so one date range feeds two parts of the
                // template, and the dates go in as given.
                string[] paras = new string[IntConstants.Get(219092)];
                paras[IntConstants.Get(219096)] = queryString;
                paras[IntConstants.Get(219100)] = StringResources.GetString(241571);
                paras[IntConstants.Get(219104)] = qsg.BeginDate;
                paras[IntConstants.Get(219108)] = StringResources.GetString(160466);
                paras[IntConstants.Get(219112)] = qsg.EndDate;
                paras[IntConstants.Get(219116)] = StringResources.GetString(18361);
                queryString = string.Concat(paras);

                string[] paraYQueryString = new string[IntConstants.Get(219120)];
                paraYQueryString[IntConstants.Get(219124)] = YQueryString;
                paraYQueryString[IntConstants.Get(219128)] = StringResources.GetString(241626);
                paraYQueryString[IntConstants.Get(219132)] = qsg.BeginDate;
                paraYQueryString[IntConstants.Get(219136)] = StringResources.GetString(160466);
                paraYQueryString[IntConstants.Get(219140)] = qsg.EndDate;
                paraYQueryString[IntConstants.Get(219144)] = StringResources.GetString(18361);
                YQueryString = string.Concat(paraYQueryString);
            }
            // In this method the employee filter fills YYQueryString and the product filter fills
            // YYYQueryString. GetSaleGiftExchangeGiveBackReport assigns them the other way round
            // with different resource pieces, so each method's template must expect its own
            // layout.
            if ((string.IsNullOrEmpty(qsg.ETypeID) ? 1 : 0) == IntConstants.Get(219148))
            {
                YYQueryString = YYQueryString + StringResources.GetString(241683) + qsg.ETypeID + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(qsg.PtypeID) ? 1 : 0) == IntConstants.Get(219152))
            {
                YYYQueryString = YYYQueryString + StringResources.GetString(241726) + qsg.PtypeID + StringResources.GetString(222094);
            }


            DbHelperSQL DB = DtHelper.GetWebSQLHelper(DBName);
            string sql = StringResources.GetString(1579324);
            // The four fragments become the format arguments at the indices IntConstants gives,
            // and the template must use matching placeholders. A fragment left empty drops its
            // filter from the statement.
            object[] obj = new object[IntConstants.Get(219156)];
            obj[IntConstants.Get(219160)] = queryString;
            obj[IntConstants.Get(219164)] = YYQueryString;
            obj[IntConstants.Get(219168)] = YQueryString;
            obj[IntConstants.Get(219172)] = YYYQueryString;
            sql = string.Format(sql, obj);
            return DB.Query(sql).Tables[IntConstants.Get(219176)];
        }

        /// <summary>
        /// 获取兑换赠品单据
        /// </summary>
        public override DataTable GetSaleGiftExchangeGiveBackReport(Query_SaleGiftExchangeGiveBackReport qsg, 
            int pageSize, int page, ref int count,string DBName)
        {
            string queryString = "";
            string YQueryString = "";
            string YYQueryString = "";
            string YYYQueryString = "";
            // Builds the same date, employee and product fragments as the detail method, by the
            // same steps but with their own IntConstants keys.
            int rangeCheck = string.IsNullOrEmpty(qsg.BeginDate)
                ? IntConstants.Get(219184)
                : ((string.IsNullOrEmpty(qsg.EndDate) ? 1 : 0) == IntConstants.Get(219180) ? 1 : 0);
            if (rangeCheck != 0)
            {
                string[] paras = new string[IntConstants.Get(219188)];
                paras[IntConstants.Get(219192)] = queryString;
                paras[IntConstants.Get(219196)] = StringResources.GetString(241571);
                paras[IntConstants.Get(219200)] = qsg.BeginDate;
                paras[IntConstants.Get(219204)] = StringResources.GetString(160466);
                paras[IntConstants.Get(219208)] = qsg.EndDate;
                paras[IntConstants.Get(219212)] = StringResources.GetString(18361);
                queryString = string.Concat(paras);

                string[] paraYQueryString = new string[IntConstants.Get(219216)];
                paraYQueryString[IntConstants.Get(219220)] = YQueryString;
                paraYQueryString[IntConstants.Get(219224)] = StringResources.GetString(241626);
                paraYQueryString[IntConstants.Get(219228)] = qsg.BeginDate;
                paraYQueryString[IntConstants.Get(219232)] = StringResources.GetString(160466);
                paraYQueryString[IntConstants.Get(219236)] = qsg.EndDate;
                paraYQueryString[IntConstants.Get(219240)] = StringResources.GetString(18361);
                YQueryString = string.Concat(paraYQueryString);
            }
            if ((string.IsNullOrEmpty(qsg.ETypeID) ? 1 : 0) == IntConstants.Get(219244))
            {
                YYYQueryString = YYYQueryString + StringResources.GetString(248273) + qsg.ETypeID + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(qsg.PtypeID) ? 1 : 0) == IntConstants.Get(219248))
            {
                YYQueryString = YYQueryString + StringResources.GetString(248312) + qsg.PtypeID + StringResources.GetString(160663);
            }

            DbHelperSQL DB = DtHelper.GetWebSQLHelper(DBName);
            string sql = StringResources.GetString(248361);
            object[] obj = new object[IntConstants.Get(219252)];
            obj[IntConstants.Get(219256)] = queryString;
            obj[IntConstants.Get(219260)] = YYQueryString;
            obj[IntConstants.Get(219264)] = YQueryString;
            obj[IntConstants.Get(219268)] = YYYQueryString;
            // count is the number of rows in the full unpaged result, so the whole filtered set is
            // read once to get it. It is assigned before the page query runs, so the ref value is
            // already set if that query throws.
            count = DB.Query(string.Format(sql, obj)).Tables[IntConstants.Get(219272)].Rows.Count;
            // The page template gets the same four fragments plus page and pageSize. How these two
            // map to a window of rows is decided by the template text.
            string sql1 = StringResources.GetString(3876053);
            obj = new object[IntConstants.Get(219276)];
            obj[IntConstants.Get(219280)] = queryString;
            obj[IntConstants.Get(219284)] = YYQueryString;
            obj[IntConstants.Get(219288)] = YQueryString;
            obj[IntConstants.Get(219292)] = YYYQueryString;
            obj[IntConstants.Get(219296)] = page;
            obj[IntConstants.Get(219300)] = pageSize;
            string sqlWhere = string.Format(sql1, obj);
            // A new helper is taken for the page query instead of reusing the one from the count
            // query.
            DB = DtHelper.GetWebSQLHelper(DBName);
            return DB.Query(sqlWhere).Tables[IntConstants.Get(219304)];
          
        }

        public override DataTable GetPtypeSelect(string DBName)
        {
            DbHelperSQL DB = DtHelper.GetWebSQLHelper(DBName);
            // The statement has no filter, so every call with the same DBName runs the same query.
            string sql = StringResources.GetString(269741);
            DataTable dt = DB.Query(sql).Tables[IntConstants.Get(219308)];
            return dt;
        }

        public override DataTable GetBelrator_LotteryTicketType(int pageSize, int page, string ticketType, string DBName)
        {
            DbHelperSQL DB = DtHelper.GetWebSQLHelper(DBName);
            // The statement is these pieces joined in array order. pageSize and page are written
            // in as decimal integers through ToString.
            string[] sqlParts = new string[IntConstants.Get(219312)];
            sqlParts[IntConstants.Get(219316)] = StringResources.GetString(151751);
            sqlParts[IntConstants.Get(219320)] = pageSize.ToString();
            sqlParts[IntConstants.Get(219324)] = StringResources.GetString(3891341);
            // ticketType is compared by ordinal string equality with one resource value. A match
            // picks one IntConstants value, and anything else, null included, picks the other. The
            // same test is repeated for the second slot with another pair of constants.
            int typeValue = (ticketType == StringResources.GetString(270864)) ? IntConstants.Get(219336) : IntConstants.Get(219332);
            sqlParts[IntConstants.Get(219328)] = typeValue.ToString();
            sqlParts[IntConstants.Get(219340)] = StringResources.GetString(270875);
            sqlParts[IntConstants.Get(219344)] = page.ToString();
            sqlParts[IntConstants.Get(219348)] = StringResources.GetString(270944);
            typeValue = (ticketType == StringResources.GetString(270864)) ? IntConstants.Get(219360) : IntConstants.Get(219356);
            sqlParts[IntConstants.Get(219352)] = typeValue.ToString();
            sqlParts[IntConstants.Get(219364)] = StringResources.GetString(271118);
            string sql = string.Concat(sqlParts);
            DataTable dt = DB.Query(sql).Tables[IntConstants.Get(219368)];
            return dt;
        }

        public override DataTable GetCollectionAccount(string TypeID, string DBName)
        {
            string queryString = "";
            if ((string.IsNullOrEmpty(TypeID) ? 1 : 0) == IntConstants.Get(219372))
            {
                // Single quotes in TypeID are doubled so the value stays inside the quoted
                // literal; for example, A'1 becomes A''1. The clause is added only when TypeID's
                // emptiness flag equals the constant.
                queryString = queryString + StringResources.GetString(1601246) + TypeID.Replace("'", "''") + StringResources.GetString(18361);
            }
            DbHelperSQL DB = DtHelper.GetWebSQLHelper(DBName);
            // The filter clause, or an empty string, fills placeholder {0} of the account
            // template.
            string sql = string.Format(StringResources.GetString(3892369), queryString);
            DataTable dt = DB.Query(sql).Tables[IntConstants.Get(219376)];
            return dt;
        }

        public override DataTable GetExpenseSubject(string TypeID, string DBName)
        {
            string queryString = "";
            // Builds the filter the same way as GetCollectionAccount, for a different statement
            // template.
            if ((string.IsNullOrEmpty(TypeID) ? 1 : 0) == IntConstants.Get(219380))
            {
                queryString = queryString + StringResources.GetString(1601246) + TypeID.Replace("'", "''") + StringResources.GetString(18361);
            }
            DbHelperSQL DB = DtHelper.GetWebSQLHelper(DBName);
            string sql = string.Format(StringResources.GetString(3893383), queryString);
            DataTable dt = DB.Query(sql).Tables[IntConstants.Get(219384)];
            return dt;
        }

        public override DataTable GetBillBodyByBillId(string DBName, string BillId)
        {
            DbHelperSQL DB = DtHelper.GetWebSQLHelper(DBName);
            // A null BillId becomes an empty string before the quotes are doubled, so Replace is
            // never called on null.
            string sql = StringResources.GetString(273299) + ((BillId ?? "").Replace("'", "''")) + StringResources.GetString(222094);
            return DB.Query(sql).Tables[IntConstants.Get(219388)];
        }
    }
}
