/*
 * Runs promotion, customer-map and exchange-report queries against the database named by DBName,
 * each through a DbHelperSQL built from Common.GetSqlconnStr(), and returns the first table of the
 * result. Most methods are one query whose text comes from StringResources with the argument
 * inserted. GetPromoPtype does more: it loads one table for a bill and runs a second query for
 * each of its rows. From that second query's rows it builds a union SQL text and writes it back
 * into the row, together with some derived values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetTree(string DBName, string TypeT, string id)
        {
            // Only a TypeT of exactly "Tree_XX" sets a condition fragment. Any other value, null
            // included, falls through the switch and leaves Tree empty.
            string Tree = string.Empty;
            switch (TypeT)
            {
                case "Tree_XX":
                    Tree = " and  IsOrNo=1 ";
                    break;
            }

            // The id goes in as the parameter @ID and is not concatenated into the text.
            SqlParameter param2 = new SqlParameter("@ID", id);
            var sqlHelper = DbHelperSQL.Create(Common.GetSqlconnStr(), DBName);
            string sql = Tree;

            SqlParameter[] sps = new SqlParameter[1];
            sps[0] = param2;

            // Only the first table of the returned DataSet is used.
            return sqlHelper.ExecuteDataSet(sql, sps).Tables[0];
        }


        public override DataTable GetTodayBillTotalWithMap(string btypeid, string DBName)
        {
            // String.Format puts btypeid into {0} of the resource template.
            return DbHelperSQL.Create(Common.GetSqlconnStr(), DBName).ExecuteDataSet(String.Format(StringResources.GetString(2808380), btypeid)).Tables[0];
        }

        public override DataTable GetCustomerInfoWithMap(string btypeid, string DBName)
        {
            // btypeid is concatenated between two resource strings rather than passed as a
            // parameter.
            return DbHelperSQL.Create(Common.GetSqlconnStr(), DBName).ExecuteDataSet(StringResources.GetString(2812416) + btypeid + StringResources.GetString(28787)).Tables[0];
        }

        public override DataTable GetPromoPtype(string billnumberid, string DBName)
        {
            // The rows of this table are modified in place below, and the same table is returned.
            var table = DbHelperSQL.Create(Common.GetSqlconnStr(), DBName).ExecuteDataSet(StringResources.GetString(2812940) + billnumberid + StringResources.GetString(235938)).Tables[0];

            foreach (DataRow row in table.Rows)
            {

                // Each outer row runs its own query, built from one of its column values, on a
                // fresh helper.
                var table2 = DbHelperSQL.Create(Common.GetSqlconnStr(), DBName).ExecuteDataSet(StringResources.GetString(235973) + Convert.ToString(row[StringResources.GetString(236125)]) + StringResources.GetString(18361)).Tables[0];
                //课题组特殊处理，对这批数据进行处理，取最大折扣
                string sqlcmd = "";

                // With no rows in table2, sqlcmd stays "" and the row still receives the three
                // assignments after this block.
                if (table2.Rows.Count > 0)
                {
                    for (int i = 0; i < table2.Rows.Count; i++)
                    {
                        // The first table2 row starts the statement and each later one adds "
                        // union " before its select. Three rows give select … union select … union
                        // select …, with one suffix appended after the last.
                        if (i == 0)
                        {
                            // For one promotion id, this keeps the rows whose Discount equals the
                            // largest Discount among that id's rows with Style != 0. The outer
                            // filter and the subquery read the id from two different columns of
                            // the table2 row.
                            sqlcmd = sqlcmd + "select distinct(pp.PTypeID)," +
                                              "Translation=\'\'," +
                                              "pp.Discount," +
                                              "CountString=\'" + Convert.ToString(table2.Rows[i][StringResources.GetString(236169)]) + "\'," +
                                              "Promotion=\'\'," +
                                              "Procurement=\'\'," +
                                              "pp.Engine," +
                                              "pp.Prices," +
                                              "PrescriptionNumber=\'\'," +
                                              "FromDisType=\'\'," +
                                              "TypeDis=\'\'," +
                                              "pp.DisEndTime," +
                                              "PName=\'\'," +
                                              "pp.TaxRate," +
                                              "InputTaxRate=\'\'," +
                                              "pp.PriceF," +
                                              "pp.Pricer," +
                                              "pp.PriceRL" +
                                              " from [B_PromoPtypeS_1_0_0] pp" +
                                              " where  ((pp.PromotionPID = " +
                                              Convert.ToString(table2.Rows[i][StringResources.GetString(236217)]) +
                                              " ))" +
                                              " and pp.Discount=(select max(Discount) from [B_PromoPtypeS_1_0_0]" +
                                              " where  ((PromotionPID = " +
                                              Convert.ToString(table2.Rows[i][StringResources.GetString(236267)]) +
                                              "))" +
                                              "and Style!=0 ) ";
                        }
                        else
                        {
                            sqlcmd = sqlcmd + " union " +
                                              "select distinct(pp.PTypeID)," +
                                              "Translation=\'\'," +
                                              "pp.Discount," +
                                              "CountString=\'" + Convert.ToString(table2.Rows[i][StringResources.GetString(236169)]) + "\'," +
                                              "Promotion=\'\'," +
                                              "Procurement=\'\'," +
                                              "pp.Engine," +
                                              "pp.Prices," +
                                              "PrescriptionNumber=\'\'," +
                                              "FromDisType=\'\'," +
                                              "TypeDis=\'\'," +
                                              "pp.DisEndTime," +
                                              "PName=\'\'," +
                                              "pp.TaxRate," +
                                              "InputTaxRate=\'\'," +
                                              "pp.PriceF," +
                                              "pp.Pricer," +
                                              "pp.PriceRL" +
                                              " from [B_PromoPtypeS_1_0_0] pp" +
                                              " where  ((pp.PromotionPID = " +
                                              Convert.ToString(table2.Rows[i][StringResources.GetString(236217)]) +
                                              " ))" +
                                              " and pp.Discount=(select max(Discount) from [B_PromoPtypeS_1_0_0]" +
                                              " where  ((PromotionPID = " +
                                              Convert.ToString(table2.Rows[i][StringResources.GetString(236267)]) +
                                              "))" +
                                              "and Style!=0 ) ";
                        }

                        // The suffix is appended once, after the part for the last row.
                        if (i == table2.Rows.Count - 1)
                        {
                            sqlcmd = sqlcmd + StringResources.GetString(18364);
                        }

                        // When this table2 row's value equals the outer row's column, three of its
                        // values joined by a separator are written into the row. If several rows
                        // match, the last one wins.
                        if (Convert.ToString(table2.Rows[i][StringResources.GetString(236169)]) == Convert.ToString(row[StringResources.GetString(236318)]))
                        {
                            // DataRow is a reference type, so rows is the same row that is in
                            // table.
                            DataRow rows = row;
                            string val = StringResources.GetString(236331);
                            rows[val] = Convert.ToString(table2.Rows[i][StringResources.GetString(236169)]) +
                                        StringResources.GetString(18350) +
                                        Convert.ToString(table2.Rows[i][StringResources.GetString(236217)]) +
                                        StringResources.GetString(18350) +
                                        Convert.ToString(table2.Rows[i][StringResources.GetString(236267)]);
                        }
                    }
                }

                // This column is replaced by a bool, true only when its old string value equals
                // the resource string.
                row[StringResources.GetString(236350)] = Convert.ToString(row[StringResources.GetString(236350)]) == StringResources.GetString(22585);
                // Every occurrence of a resource string is removed from the built SQL before it is
                // stored in the row.
                row[StringResources.GetString(236357)] = sqlcmd.Replace(StringResources.GetString(18633), "");
                // Each row also stores this edition object's ToString() value.
                row[StringResources.GetString(236366)] = this.ToString();
            }

            return table;
        }

        public override DataTable GetExchangePrizeReportSummary(Model.Web_Query.Query_SaleGiftExchangeGiveBackReport sgb,
            string DBName)
        {
            string sqlcmd = "";

            // The filter is built only when both BillPID and PTypeID are non-empty. Otherwise an
            // empty string fills {0} of the report template.
            if (!string.IsNullOrEmpty(sgb.BillPID) && !string.IsNullOrEmpty(sgb.PTypeID))
            {
                sqlcmd = sqlcmd + StringResources.GetString(236822) + sgb.BillPID + StringResources.GetString(160466) +
                         sgb.PTypeID + StringResources.GetString(18361);
            }


            return
                DbHelperSQL.Create(Common.GetSqlconnStr(), DBName).ExecuteDataSet(
                    String.Format(StringResources.GetString(2814107), sqlcmd)).Tables[0];
        }
    }
}
