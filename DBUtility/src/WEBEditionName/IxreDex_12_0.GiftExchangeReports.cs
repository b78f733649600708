/*
 * Builds gift exchange and give-back report queries for a web database chosen by DBName. Each
 * method takes SQL text and fragments from Holders.StringResources, splices in caller filters
 * after doubling their single quotes, and runs the text through the helper from
 * Holders.DtHelper.GetWebSQLHelper. The two paged reports make two round trips: the row count of
 * the first result becomes the ref count, and the second returns one page. Both queries take the
 * same filter fragments, so the count and the page see the same filters. The remaining methods run
 * fixed lookup queries whose only input is DBName.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;

namespace DBUtility.WEBEditionName {
    public partial class IxreDex_12_0 : BaseWEBEditionName {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. Null comes back as null, and string.Concat or + then treats it as an empty
        /// string.
        /// </summary>
        private static string EscapeSqlLiteral(string value) {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Returns one page of the exchange prize report and sets count, using two queries that
        /// share one filter fragment. count is the number of rows in the count query's table, not a
        /// scalar that query returns.
        /// </summary>
        public override System.Data.DataTable GetExchangePrizeReport(Model.Web_Query.Query_SaleGiftExchangeGiveBackReport sgb, int pageSize, int page, ref int count, string DBName) {
            // Starts empty, so with no filters each template receives an empty fragment in place
            // of a filter.
            string strSql_5 = "";
            // The date range is added only when this expression is nonzero. An empty BeginDate
            // yields the looked-up constant directly. Otherwise the result is 1 when EndDate's
            // emptiness flag equals the other constant, and 0 when it does not.
            if ((string.IsNullOrEmpty(sgb.BeginDate) ? Holders.IntConstants.Get(183984) : ((string.IsNullOrEmpty(sgb.EndDate) ? 1 : 0) == Holders.IntConstants.Get(183980) ? 1 : 0)) != 0) {
                // Pieces are concatenated in array index order, and each index is a looked-up
                // constant, so those constants decide where the resource fragments and escaped
                // dates land.
                string[] strArr_5 = new string[Holders.IntConstants.Get(183988)];
                // The existing fragment, empty at this point, is carried into the array, so the
                // date clause is appended to it rather than replacing it.
                strArr_5[Holders.IntConstants.Get(183992)] = strSql_5;
                strArr_5[Holders.IntConstants.Get(183996)] = Holders.StringResources.GetString(237759);
                strArr_5[Holders.IntConstants.Get(184000)] = EscapeSqlLiteral(sgb.BeginDate);
                strArr_5[Holders.IntConstants.Get(184004)] = Holders.StringResources.GetString(160466);
                strArr_5[Holders.IntConstants.Get(184008)] = EscapeSqlLiteral(sgb.EndDate);
                strArr_5[Holders.IntConstants.Get(184012)] = Holders.StringResources.GetString(18361);
                strSql_5 = string.Concat(strArr_5);
            }
            // ETypeID is appended after any date clause, so both filters can combine in one
            // fragment. It applies only when its emptiness flag equals the looked-up constant.
            if ((string.IsNullOrEmpty(sgb.ETypeID) ? 1 : 0) == Holders.IntConstants.Get(184016)) {
                strSql_5 = strSql_5 + Holders.StringResources.GetString(237818) + EscapeSqlLiteral(sgb.ETypeID) + Holders.StringResources.GetString(18361);
            }
            // Formats the count template with the fragment as {0} and takes the row count of a
            // result table picked by looked-up index.
            count = Holders.DtHelper.GetWebSQLHelper(DBName).Query(string.Format(Holders.StringResources.GetString(2814975), strSql_5)).Tables[Holders.IntConstants.Get(184020)].Rows.Count;
            // The page template gets the fragment as {0}, page as {1} and pageSize as {2}. Any
            // row-window arithmetic lives in the SQL text, not here.
            string strSql_6 = string.Format(Holders.StringResources.GetString(2815365), strSql_5, page, pageSize);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(strSql_6).Tables[Holders.IntConstants.Get(184024)];
        }
        /// <summary>
        /// Runs one fixed resource query and returns a result table picked by looked-up index.
        /// </summary>
        public override System.Data.DataTable GetEmployeeSelect(string DBName) {
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(Holders.StringResources.GetString(2817549)).Tables[Holders.IntConstants.Get(184028)];
        }
        public override System.Data.DataTable GetEmployeeSelectN(string DBName) {
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(Holders.StringResources.GetString(2817719)).Tables[Holders.IntConstants.Get(184032)];
        }
        /// <summary>
        /// Builds four independent filter fragments and formats them into one template for the
        /// unpaged detail rows. The same date range is written twice, with different resource
        /// prefixes, into strSql_5 and strONE3. ETypeID goes into strONE1 and PtypeID into strONE2.
        /// </summary>
        public override System.Data.DataTable GetSaleGiftExchangeGiveBackReportDetails(Model.Web_Query.Query_SaleGiftExchangeGiveBackReport qsg, string DBName) {
            string strSql_5 = "";
            string strONE1 = "";
            string strONE2 = "";
            string strONE3 = "";
            // Same gate as the paged reports. It is nonzero when BeginDate is empty and the
            // looked-up constant is nonzero, or when BeginDate is set and EndDate's emptiness flag
            // equals the other constant.
            if ((string.IsNullOrEmpty(qsg.BeginDate) ? Holders.IntConstants.Get(184040) : ((string.IsNullOrEmpty(qsg.EndDate) ? 1 : 0) == Holders.IntConstants.Get(184036) ? 1 : 0)) != 0) {
                string[] strArr_5 = new string[Holders.IntConstants.Get(184044)];
                strArr_5[Holders.IntConstants.Get(184048)] = strSql_5;
                strArr_5[Holders.IntConstants.Get(184052)] = Holders.StringResources.GetString(241571);
                strArr_5[Holders.IntConstants.Get(184056)] = EscapeSqlLiteral(qsg.BeginDate);
                strArr_5[Holders.IntConstants.Get(184060)] = Holders.StringResources.GetString(160466);
                strArr_5[Holders.IntConstants.Get(184064)] = EscapeSqlLiteral(qsg.EndDate);
                strArr_5[Holders.IntConstants.Get(184068)] = Holders.StringResources.GetString(18361);
                strSql_5 = string.Concat(strArr_5);
                string[] strArr_ONE3 = new string[Holders.IntConstants.Get(184072)];
                strArr_ONE3[Holders.IntConstants.Get(184076)] = strONE3;
                strArr_ONE3[Holders.IntConstants.Get(184080)] = Holders.StringResources.GetString(241626);
                strArr_ONE3[Holders.IntConstants.Get(184084)] = EscapeSqlLiteral(qsg.BeginDate);
                strArr_ONE3[Holders.IntConstants.Get(184088)] = Holders.StringResources.GetString(160466);
                strArr_ONE3[Holders.IntConstants.Get(184092)] = EscapeSqlLiteral(qsg.EndDate);
                strArr_ONE3[Holders.IntConstants.Get(184096)] = Holders.StringResources.GetString(18361);
                strONE3 = string.Concat(strArr_ONE3);
            }
            if ((string.IsNullOrEmpty(qsg.ETypeID) ? 1 : 0) == Holders.IntConstants.Get(184100)) {
                strONE1 = strONE1 + Holders.StringResources.GetString(241683) + EscapeSqlLiteral(qsg.ETypeID) + Holders.StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(qsg.PtypeID) ? 1 : 0) == Holders.IntConstants.Get(184104)) {
                // PtypeID closes with a different resource suffix than the ETypeID and date
                // fragments, so its clause has its own shape.
                strONE2 = strONE2 + Holders.StringResources.GetString(241726) + EscapeSqlLiteral(qsg.PtypeID) + Holders.StringResources.GetString(222094);
            }
            string strSql_6 = Holders.StringResources.GetString(2817889);
            // Array slots for the four fragments come from looked-up constants, and the template's
            // placeholders must line up with them. Changing one index moves that filter into a
            // different clause.
            object[] objSql_6 = new object[Holders.IntConstants.Get(184108)];
            objSql_6[Holders.IntConstants.Get(184112)] = strSql_5;
            objSql_6[Holders.IntConstants.Get(184116)] = strONE1;
            objSql_6[Holders.IntConstants.Get(184120)] = strONE3;
            objSql_6[Holders.IntConstants.Get(184124)] = strONE2;
            string strLTajon = string.Format(strSql_6, objSql_6);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(strLTajon).Tables[Holders.IntConstants.Get(184128)];
        }
        /// <summary>
        /// Paged form of the give-back report. It builds the same four fragments as the detail
        /// method but with different ETypeID and PtypeID resources, and feeds them to both a count
        /// template and a page template.
        /// </summary>
        public override System.Data.DataTable GetSaleGiftExchangeGiveBackReport(Model.Web_Query.Query_SaleGiftExchangeGiveBackReport qsg, int pageSize, int page, ref int count, string DBName) {
            string strSql_5 = "";
            string strONE1 = "";
            string strONE2 = "";
            string strONE3 = "";
            if ((string.IsNullOrEmpty(qsg.BeginDate) ? Holders.IntConstants.Get(184136) : ((string.IsNullOrEmpty(qsg.EndDate) ? 1 : 0) == Holders.IntConstants.Get(184132) ? 1 : 0)) != 0) {
                string[] strArr_5 = new string[Holders.IntConstants.Get(184140)];
                strArr_5[Holders.IntConstants.Get(184144)] = strSql_5;
                strArr_5[Holders.IntConstants.Get(184148)] = Holders.StringResources.GetString(241571);
                strArr_5[Holders.IntConstants.Get(184152)] = EscapeSqlLiteral(qsg.BeginDate);
                strArr_5[Holders.IntConstants.Get(184156)] = Holders.StringResources.GetString(160466);
                strArr_5[Holders.IntConstants.Get(184160)] = EscapeSqlLiteral(qsg.EndDate);
                strArr_5[Holders.IntConstants.Get(184164)] = Holders.StringResources.GetString(18361);
                strSql_5 = string.Concat(strArr_5);
                string[] strArr_ONE3 = new string[Holders.IntConstants.Get(184168)];
                strArr_ONE3[Holders.IntConstants.Get(184172)] = strONE3;
                strArr_ONE3[Holders.IntConstants.Get(184176)] = Holders.StringResources.GetString(241626);
                strArr_ONE3[Holders.IntConstants.Get(184180)] = EscapeSqlLiteral(qsg.BeginDate);
                strArr_ONE3[Holders.IntConstants.Get(184184)] = Holders.StringResources.GetString(160466);
                strArr_ONE3[Holders.IntConstants.Get(184188)] = EscapeSqlLiteral(qsg.EndDate);
                strArr_ONE3[Holders.IntConstants.Get(184192)] = Holders.StringResources.GetString(18361);
                strONE3 = string.Concat(strArr_ONE3);
            }
            if ((string.IsNullOrEmpty(qsg.ETypeID) ? 1 : 0) == Holders.IntConstants.Get(184196)) {
                strONE1 = strONE1 + Holders.StringResources.GetString(2824435) + EscapeSqlLiteral(qsg.ETypeID) + Holders.StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(qsg.PtypeID) ? 1 : 0) == Holders.IntConstants.Get(184200)) {
                strONE2 = strONE2 + Holders.StringResources.GetString(248312) + EscapeSqlLiteral(qsg.PtypeID) + Holders.StringResources.GetString(160663);
            }
            DbHelperSQL dbHelper = Holders.DtHelper.GetWebSQLHelper(DBName);
            string strSql_6 = Holders.StringResources.GetString(2824476);
            object[] objSql_6 = new object[Holders.IntConstants.Get(184204)];
            objSql_6[Holders.IntConstants.Get(184208)] = strSql_5;
            objSql_6[Holders.IntConstants.Get(184212)] = strONE2;
            objSql_6[Holders.IntConstants.Get(184216)] = strONE3;
            objSql_6[Holders.IntConstants.Get(184220)] = strONE1;
            // count is the number of rows in the chosen table of the count query's result.
            count = dbHelper.Query(string.Format(strSql_6, objSql_6)).Tables[Holders.IntConstants.Get(184224)].Rows.Count;
            string strSql_7 = Holders.StringResources.GetString(2831346);
            // This array repeats the four fragments in the same looked-up slots as the count array
            // and adds page and pageSize. Both templates must therefore use matching placeholders
            // for the filters.
            object[] objSql_7 = new object[Holders.IntConstants.Get(184228)];
            objSql_7[Holders.IntConstants.Get(184232)] = strSql_5;
            objSql_7[Holders.IntConstants.Get(184236)] = strONE2;
            objSql_7[Holders.IntConstants.Get(184240)] = strONE3;
            objSql_7[Holders.IntConstants.Get(184244)] = strONE1;
            objSql_7[Holders.IntConstants.Get(184248)] = page;
            objSql_7[Holders.IntConstants.Get(184252)] = pageSize;
            string strLTajon = string.Format(strSql_7, objSql_7);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(strLTajon).Tables[Holders.IntConstants.Get(184256)];
        }
        public override System.Data.DataTable GetPtypeSelect(string DBName) {
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(Holders.StringResources.GetString(2846332)).Tables[Holders.IntConstants.Get(184260)];
        }
    }
}
