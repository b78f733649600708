/*
 * Fetches the rows for one employee type id and writes them back to the database as one batched
 * statement. It then rebuilds upload-image models with their detail lists from a follow-up query.
 * The order matches the date and type variants of this class: an optional 877827 statement, the
 * twelve-fragment statement, the batch, then statement 880459. After that come query 879261, one
 * detail query for each qualifying row, and a closing 877827. The eTypeid value is escaped
 * wherever it enters SQL, and it is stamped onto each detail's publicId.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// dateType only chooses between two query fragments. eTypeid filters the first query, ends
        /// each batched row, and becomes publicId; pagetype is copied onto every detail.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            string ondutyonoff = "";
            // Ordinal comparison: a null or unmatched dateType falls through to fragment 876580.
            if (dateType == StringResources.GetString(876494))
            {
                ondutyonoff = StringResources.GetString(876505);
            }
            else
            {
                ondutyonoff = StringResources.GetString(876580);
            }

            // The query wraps the escaped eTypeid between fragments 879684 and 880336, after
            // 879528 and the chosen fragment. Slot count and order come from IntConstants.
            string[] _ondutyname = new string[IntConstants.Get(71712)];

            _ondutyname[IntConstants.Get(71716)] = StringResources.GetString(879528);
            _ondutyname[IntConstants.Get(71720)] = ondutyonoff;
            _ondutyname[IntConstants.Get(71724)] = StringResources.GetString(879684);
            _ondutyname[IntConstants.Get(71728)] = EscapeSqlLiteral(eTypeid);
            _ondutyname[IntConstants.Get(71732)] = StringResources.GetString(880336);

            string appcolumn = string.Concat(_ondutyname);
            DataTable dt = DtHelper.GetWebSQLHelper(DbName).Query(appcolumn).Tables[IntConstants.Get(71736)];

            StringBuilder strWhere = new StringBuilder();
            string sqlD = StringResources.GetString(877693);
            // This single-value result decides whether statement 877827 runs before the rebuild,
            // by matching it against resource 22588.
            string result = DtHelper.GetWebSQLHelper(DbName).GetSingleString(sqlD, IntConstants.Get(71740));

            if (result == StringResources.GetString(22588))
            {
                strWhere = new StringBuilder();
                strWhere.Append(StringResources.GetString(877827));
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strWhere));
            }

            // These are the same twelve fragments as in the other variants, appended without
            // separators and executed as one statement each call.
            strWhere = new StringBuilder();
            strWhere.Append(StringResources.GetString(877896));
            strWhere.Append(StringResources.GetString(692861));
            strWhere.Append(StringResources.GetString(877971));
            strWhere.Append(StringResources.GetString(878022));
            strWhere.Append(StringResources.GetString(878071));
            strWhere.Append(StringResources.GetString(878128));
            strWhere.Append(StringResources.GetString(878183));
            strWhere.Append(StringResources.GetString(754923));
            strWhere.Append(StringResources.GetString(878240));
            strWhere.Append(StringResources.GetString(878291));
            strWhere.Append(StringResources.GetString(878346));
            strWhere.Append(StringResources.GetString(878401));

            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strWhere));

            strWhere = new StringBuilder();
            // If dt does not exceed the IntConstants threshold, no batch runs and the next
            // statement follows directly.
            if (dt.Rows.Count > IntConstants.Get(71756))
            {
                // The row index salf starts and steps by IntConstants values and reads dt.Rows
                // directly in each slot.
                for (int salf = IntConstants.Get(71760); salf < dt.Rows.Count; salf += IntConstants.Get(71852))
                {
                    strWhere.Append(StringResources.GetString(878454));
                    // Ten escaped values are separated by 64599, between opener 878678 and closer
                    // 64606. Unlike the date variant, column 878789 is included, column 878770
                    // fills both the sixth and ninth slots, and eTypeid closes the group.
                    string[] rowValues = new string[IntConstants.Get(71764)];
                    rowValues[IntConstants.Get(71768)] = StringResources.GetString(878678);
                    rowValues[IntConstants.Get(71772)] = EscapeSqlLiteral(Convert.ToString(dt.Rows[salf][StringResources.GetString(878701)]));
                    rowValues[IntConstants.Get(71776)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71780)] = EscapeSqlLiteral(Convert.ToString(dt.Rows[salf][StringResources.GetString(878712)]));
                    rowValues[IntConstants.Get(71784)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71788)] = EscapeSqlLiteral(Convert.ToString(dt.Rows[salf][StringResources.GetString(878721)]));
                    rowValues[IntConstants.Get(71792)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71796)] = EscapeSqlLiteral(Convert.ToString(dt.Rows[salf][StringResources.GetString(878738)]));
                    rowValues[IntConstants.Get(71800)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71804)] = EscapeSqlLiteral(Convert.ToString(dt.Rows[salf][StringResources.GetString(878753)]));
                    rowValues[IntConstants.Get(71808)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71812)] = EscapeSqlLiteral(Convert.ToString(dt.Rows[salf][StringResources.GetString(878770)]));
                    rowValues[IntConstants.Get(71816)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71820)] = EscapeSqlLiteral(Convert.ToString(dt.Rows[salf][StringResources.GetString(692554)]));
                    rowValues[IntConstants.Get(71824)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71828)] = EscapeSqlLiteral(Convert.ToString(dt.Rows[salf][StringResources.GetString(878789)]));
                    rowValues[IntConstants.Get(71832)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71836)] = EscapeSqlLiteral(Convert.ToString(dt.Rows[salf][StringResources.GetString(878770)]));
                    rowValues[IntConstants.Get(71840)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71844)] = EscapeSqlLiteral(eTypeid);
                    rowValues[IntConstants.Get(71848)] = StringResources.GetString(64606);
                    strWhere.Append(string.Concat(rowValues));
                }
                // The whole accumulated builder, one prefix-and-group per visited row, goes in a
                // single ExecuteSql.
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strWhere));
            }

            strWhere = new StringBuilder();
            // Statement 880459 is the step unique to this variant, and it runs whether or not the
            // batch ran.
            strWhere.Append(StringResources.GetString(880459));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strWhere));

            strWhere = new StringBuilder();
            strWhere.Append(StringResources.GetString(879261));
            DataTable dtOrder1 = DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(strWhere)).Tables[IntConstants.Get(71880)];

            List<Belrator_UpimageModel> listorder = new List<Belrator_UpimageModel>();
            // The null check and the row-count threshold are folded into one integer test. When
            // dtOrder1 is null, the outcome is whatever IntConstants.Get(71888) yields.
            if ((dtOrder1 == null ? IntConstants.Get(71888) : (dtOrder1.Rows.Count > IntConstants.Get(71884) ? 1 : 0)) != 0)
            {
                for (int xs = IntConstants.Get(71892); xs < dtOrder1.Rows.Count; xs += IntConstants.Get(71916))
                {
                    // Rows whose 878738 column differs from resource 22588 produce no model.
                    if (Convert.ToString(dtOrder1.Rows[xs][StringResources.GetString(878738)]) == StringResources.GetString(22588))
                    {
                        Belrator_UpimageModel modl = new Belrator_UpimageModel();
                        modl.pvalue = Convert.ToString(dtOrder1.Rows[xs][StringResources.GetString(879362)]);
                        // The URL is column 878804, then separator 879373, then column 878721. The
                        // title reuses 878804.
                        modl.txtUrl = Convert.ToString(dtOrder1.Rows[xs][StringResources.GetString(878804)]) + StringResources.GetString(879373) + Convert.ToString(dtOrder1.Rows[xs][StringResources.GetString(878721)]);
                        modl.babtitle = Convert.ToString(dtOrder1.Rows[xs][StringResources.GetString(878804)]);
                        // The detail query is keyed by the escaped 878721 value of this row, so
                        // each kept row costs one more query.
                        string appcolumn1 = StringResources.GetString(879392) + EscapeSqlLiteral(Convert.ToString(dtOrder1.Rows[xs][StringResources.GetString(878721)])) + StringResources.GetString(879497);
                        DataTable dt11 = DtHelper.GetWebSQLHelper(DbName).Query(appcolumn1).Tables[IntConstants.Get(71896)];
                        List<Belrator_UpimageDetaModel> list = new List<Belrator_UpimageDetaModel>();
                        // This uses the same folded null-and-threshold test as the outer check,
                        // with its own IntConstants.
                        if ((dt11 == null ? IntConstants.Get(71904) : (dt11.Rows.Count > IntConstants.Get(71900) ? 1 : 0)) != 0)
                        {
                            for (int k = IntConstants.Get(71908); k < dt11.Rows.Count; k += IntConstants.Get(71912))
                            {
                                Belrator_UpimageDetaModel clist = new Belrator_UpimageDetaModel();
                                clist.BType = Convert.ToString(dt11.Rows[k][StringResources.GetString(878701)]);
                                clist.BaSTypeid = Convert.ToString(dt11.Rows[k][StringResources.GetString(878753)]);
                                clist.baFilePath = Convert.ToString(dt11.Rows[k][StringResources.GetString(878770)]);
                                clist.baTitle = Convert.ToString(dt11.Rows[k][StringResources.GetString(692554)]);
                                clist.baDesc = Convert.ToString(dt11.Rows[k][StringResources.GetString(878789)]);
                                // viewId is written only when at least one detail row is visited,
                                // so a model with no details keeps its default viewId.
                                modl.viewId = Convert.ToString(dtOrder1.Rows[xs][StringResources.GetString(878721)]);
                                // publicId receives the raw eTypeid argument, not the escaped form
                                // used in SQL.
                                clist.publicId = eTypeid;
                                clist.pagetype = pagetype;
                                list.Add(clist);
                            }
                        }
                        // An empty list is still attached, so every returned model has a non-null
                        // AMYDpLogPrintList.
                        modl.AMYDpLogPrintList = list;
                        listorder.Add(modl);
                    }
                }
            }

            strWhere = new StringBuilder();
            strWhere.Append(StringResources.GetString(877827));
            // Statement 877827 runs here on every successful path. An exception earlier in the
            // method skips it, because no try/finally surrounds the steps.
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strWhere));

            // An empty list is returned when no row passes the filter.
            return listorder;
        }
    }
}
