/*
 * Builds the list of uploaded-image groups for one customer id over the current month or year,
 * staging rows in the database along the way. It reads candidate rows and, depending on a flag,
 * runs statement 877827 first. It then runs a twelve-part setup statement, sends one batched
 * statement per candidate row, runs 878819 and reads the staged rows back with 879261. Each row
 * whose BtypeApplyIDStatusID is "1" then gets its detail images from Belrator_Upimage. Statement
 * 877827 runs again at the end, so the setup, insert and read steps must keep this order between
 * those two runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using System.IO;
using Ionic.Zip;

using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SQLite;


using Model;

using DBUtility;
using System.Web.UI.WebControls;
using System.Net.Sockets;
using System.Data.OleDb;
using System.Web.Security;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override List<Model.Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            string dateAreaWhere = "";
            // dateType "2" or "3" limits create_date to the current calendar month, and any other
            // value limits it to the current calendar year. DATEDIFF(MONTH, 0, GETDATE()) counts
            // whole months since the zero date, and DATEADD adds them back to get midnight on the
            // first of this month; the +1 form gives the first of next month. The strict < keeps
            // the range half-open, so a boundary timestamp falls in only one period.
            if (StringTool.InArray(dateType, ("2,3")))
            {
                dateAreaWhere = "and mb.create_date >= DATEADD (MONTH, DATEDIFF ( MONTH, 0, GETDATE()), 0) and mb.create_date < DATEADD (MONTH, DATEDIFF ( MONTH, 0, GETDATE()) + 1, 0) ";
            }
            else
            {
                dateAreaWhere = "and mb.create_date >= DATEADD (yy,DATEDIFF (yyyy,0,getdate()),0) and mb.create_date < DATEADD (yy,DATEDIFF (yyyy,0,getdate()) + 1,0)";
            }

            // VALROTECCommon.joinStr joins the five pieces in order into one query text. bTypeid
            // goes in as a literal, with single quotes doubled and null treated as "". "@DateType"
            // and "@BtypeID" are placed as text here, not bound as SqlParameters.
            string[] sqlParamsDetail = VALROTECCommon.InitArray(5);
            sqlParamsDetail[0] = "@DateType";
            sqlParamsDetail[1] = dateAreaWhere;
            sqlParamsDetail[2] = "@BtypeID";
            sqlParamsDetail[3] = (bTypeid ?? "").Replace("'", "''");
            sqlParamsDetail[4] = Holders.StringResources.GetString(2033568);
            string sqlStrDetail = VALROTECCommon.joinStr(sqlParamsDetail);
            DataTable tableFind = Holders.DtHelper.GetWebSQLHelper(DbName).Query(sqlStrDetail).Tables[Holders.IntConstants.Get(175404)];

            StringBuilder sb = new StringBuilder();
            string flagValue = Holders.StringResources.GetString(28622);
            string flagSql = Holders.StringResources.GetString(877693);
            // Only the value GetSingleString returns for query 877693 decides whether statement
            // 877827 runs before setup; StringTool.InArray must match it against "1".
            flagValue = Holders.DtHelper.GetWebSQLHelper(DbName).GetSingleString(flagSql, Holders.IntConstants.Get(175408));
            if (StringTool.InArray(flagValue, "1"))
            {
                sb = new StringBuilder();
                sb.Append(Holders.StringResources.GetString(877827));
                Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sb.ToString());
            }

            // The twelve resource pieces are concatenated and sent in one ExecuteSql call.
            // GetDataByDateDetail and GetDataByEmpDetail use the same twelve ids in the same
            // order.
            sb = new StringBuilder();
            sb.Append(Holders.StringResources.GetString(877896));
            sb.Append(Holders.StringResources.GetString(692861));
            sb.Append(Holders.StringResources.GetString(877971));
            sb.Append(Holders.StringResources.GetString(878022));
            sb.Append(Holders.StringResources.GetString(878071));
            sb.Append(Holders.StringResources.GetString(878128));
            sb.Append(Holders.StringResources.GetString(878183));
            sb.Append(Holders.StringResources.GetString(754923));
            sb.Append(Holders.StringResources.GetString(878240));
            sb.Append(Holders.StringResources.GetString(878291));
            sb.Append(Holders.StringResources.GetString(878346));
            sb.Append(Holders.StringResources.GetString(878401));
            Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sb.ToString());

            sb = new StringBuilder();
            // With no candidate rows the insert batch is skipped, so ExecuteSql never gets an
            // empty string. Each row adds the prefix 878454 and header 878678, then nine column
            // values and the customer id separated by 64599, closed by 64606.
            if (tableFind.Rows.Count > 0)
            {
                for (int i = 0; i < tableFind.Rows.Count; i++)
                {
                    sb.Append(Holders.StringResources.GetString(878454));
                    string[] sqlParamsInsert = VALROTECCommon.InitArray(21);
                    sqlParamsInsert[0] = Holders.StringResources.GetString(878678);
                    // Each value has its single quotes doubled because it is spliced into the SQL
                    // text as a literal.
                    sqlParamsInsert[1] = tableFind.Rows[i][Holders.StringResources.GetString(878701)].ToString().Replace("'", "''");
                    sqlParamsInsert[2] = Holders.StringResources.GetString(64599);
                    sqlParamsInsert[3] = tableFind.Rows[i][Holders.StringResources.GetString(878712)].ToString().Replace("'", "''");
                    sqlParamsInsert[4] = Holders.StringResources.GetString(64599);
                    sqlParamsInsert[5] = tableFind.Rows[i][Holders.StringResources.GetString(878721)].ToString().Replace("'", "''");
                    sqlParamsInsert[6] = Holders.StringResources.GetString(64599);
                    sqlParamsInsert[7] = tableFind.Rows[i]["BtypeApplyIDStatusID"].ToString().Replace("'", "''");
                    sqlParamsInsert[8] = Holders.StringResources.GetString(64599);
                    sqlParamsInsert[9] = tableFind.Rows[i][Holders.StringResources.GetString(878753)].ToString().Replace("'", "''");
                    sqlParamsInsert[10] = Holders.StringResources.GetString(64599);
                    sqlParamsInsert[11] = tableFind.Rows[i][Holders.StringResources.GetString(878770)].ToString().Replace("'", "''");
                    sqlParamsInsert[12] = Holders.StringResources.GetString(64599);
                    sqlParamsInsert[13] = tableFind.Rows[i][Holders.StringResources.GetString(692554)].ToString().Replace("'", "''");
                    sqlParamsInsert[14] = Holders.StringResources.GetString(64599);
                    sqlParamsInsert[15] = tableFind.Rows[i][Holders.StringResources.GetString(878789)].ToString().Replace("'", "''");
                    sqlParamsInsert[16] = Holders.StringResources.GetString(64599);
                    sqlParamsInsert[17] = tableFind.Rows[i][Holders.StringResources.GetString(878804)].ToString().Replace("'", "''");
                    sqlParamsInsert[18] = Holders.StringResources.GetString(64599);
                    sqlParamsInsert[19] = (bTypeid ?? "").Replace("'", "''");
                    sqlParamsInsert[20] = Holders.StringResources.GetString(64606);
                    sb.Append(VALROTECCommon.joinStr(sqlParamsInsert));
                }
                // All rows go to the database in one ExecuteSql call rather than one call per row.
                Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sb.ToString());
            }

            sb = new StringBuilder();
            // Statement 878819 runs after the inserts and before the read; GetDataByDateDetail
            // uses 883481 in this position and GetDataByEmpDetail uses 880459.
            sb.Append(Holders.StringResources.GetString(878819));
            Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sb.ToString());

            sb = new StringBuilder();
            sb.Append(Holders.StringResources.GetString(879261));
            DataTable dt = Holders.DtHelper.GetWebSQLHelper(DbName).Query(sb.ToString()).Tables[Holders.IntConstants.Get(175548)];
            List<Model.Belrator_UpimageModel> lumList = new List<Model.Belrator_UpimageModel>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only staged rows whose BtypeApplyIDStatusID reads exactly "1" become
                    // entries; a DBNull cell converts to "" and is skipped.
                    if (StringTool.StrEquals(dt.Rows[i]["BtypeApplyIDStatusID"].ToString(), "1"))
                    {
                        Belrator_UpimageModel upimageModel = new Belrator_UpimageModel();
                        upimageModel.pvalue = dt.Rows[i][Holders.StringResources.GetString(879362)].ToString();
                        // txtUrl is column 878804, then separator 879373, then column 878721;
                        // babtitle repeats column 878804 alone.
                        upimageModel.txtUrl = dt.Rows[i][Holders.StringResources.GetString(878804)].ToString() + Holders.StringResources.GetString(879373) + dt.Rows[i][Holders.StringResources.GetString(878721)].ToString();
                        upimageModel.babtitle = dt.Rows[i][Holders.StringResources.GetString(878804)].ToString();
                        // Detail images are matched where new_muild equals this row's 878721 value
                        // with quotes doubled, one query per kept row.
                        DataTable dt2 = Holders.DtHelper.GetWebSQLHelper(DbName).Query("SELECT * FROM Belrator_Upimage AS w WHERE new_muild = '" + dt.Rows[i][Holders.StringResources.GetString(878721)].ToString().Replace("'", "''") + "'").Tables[Holders.IntConstants.Get(175564)];
                        List<Belrator_UpimageDetaModel> upimagedetailLis = new List<Belrator_UpimageDetaModel>();
                        if (dt2 != null && dt2.Rows.Count > 0)
                        {
                            for (int j = 0; j < dt2.Rows.Count; j++)
                            {
                                Belrator_UpimageDetaModel upimagedetailModel = new Belrator_UpimageDetaModel();
                                upimagedetailModel.BType = dt2.Rows[j][Holders.StringResources.GetString(878701)].ToString();
                                upimagedetailModel.BaSTypeid = dt2.Rows[j][Holders.StringResources.GetString(878753)].ToString();
                                upimagedetailModel.baFilePath = dt2.Rows[j][Holders.StringResources.GetString(878770)].ToString();
                                upimagedetailModel.baTitle = dt2.Rows[j][Holders.StringResources.GetString(692554)].ToString();
                                upimagedetailModel.baDesc = dt2.Rows[j][Holders.StringResources.GetString(878789)].ToString();
                                // viewId is copied from the parent row inside the detail loop, so
                                // it stays unset when the parent has no detail rows.
                                upimageModel.viewId = dt.Rows[i][Holders.StringResources.GetString(878721)].ToString();

                                // customerref receives the raw bTypeid, not the quote-doubled form
                                // used in the SQL.
                                upimagedetailModel.customerref = bTypeid;
                                upimagedetailModel.pagedetailtype = pagetype;
                                upimagedetailLis.Add(upimagedetailModel);
                            }
                        }
                        upimageModel.detalist = upimagedetailLis;
                        lumList.Add(upimageModel);
                    }
                }
            }

            sb = new StringBuilder();
            // Statement 877827 runs again before the list is returned; an exception in any earlier
            // step means it is not reached.
            sb.Append(Holders.StringResources.GetString(877827));
            Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sb.ToString());
            return lumList;
        }
    }
}
