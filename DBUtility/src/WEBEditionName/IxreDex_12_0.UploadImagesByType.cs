using Holders;
using Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// Reads campaign rows for imgType over the range chosen by dateType and copies them into
        /// helper tables in DbName. It returns one summary per flagged campaign, each with its
        /// detail rows. The list stays as created when dtdb is null or fails the row check.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string strDts = "";
            string op_type = "";
            // The first two branches share op_type and the last two share strDts. A change to one
            // branch's value may need the same change in its twin.
            if (dateType == StringResources.GetString(876494))
            {
                strDts = StringResources.GetString(876505);
                op_type = StringResources.GetString(3455336);
            }
            else if (dateType == StringResources.GetString(3455387))
            {
                strDts = StringResources.GetString(876580);
                op_type = StringResources.GetString(3455336);
            }
            else
            {
                strDts = StringResources.GetString(876580);
                op_type = StringResources.GetString(3455398);
            }
            string[] sqlParts = new string[IntConstants.Get(211576)];
            sqlParts[IntConstants.Get(211580)] = StringResources.GetString(879528);
            sqlParts[IntConstants.Get(211584)] = strDts;
            sqlParts[IntConstants.Get(211588)] = StringResources.GetString(880903);
            // imgType is escaped because it is spliced into the SQL text between quoted fragments.
            sqlParts[IntConstants.Get(211592)] = EscapeSqlLiteral(imgType);
            sqlParts[IntConstants.Get(211596)] = StringResources.GetString(3455465);
            sqlParts[IntConstants.Get(211600)] = op_type;
            string sql = string.Concat(sqlParts);
            DataTable dtorder = DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(211604)];

            StringBuilder Sbguid = new StringBuilder();
            string checkSql = StringResources.GetString(877693);
            string checkResult = DtHelper.GetWebSQLHelper(DbName).GetSingleString(checkSql, IntConstants.Get(211608));
            // The statement run here is the same one that ends the method. Running it first, when
            // the check matches, clears state left by an earlier call that stopped before its last
            // step, so the setup below starts fresh. When the check does not match, setup runs
            // directly.
            if (checkResult == StringResources.GetString(22588))
            {
                Sbguid = new StringBuilder();
                Sbguid.Append(StringResources.GetString(877827));
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(Sbguid));
            }

            Sbguid = new StringBuilder();
            Sbguid.Append(StringResources.GetString(877896));
            Sbguid.Append(StringResources.GetString(692861));
            Sbguid.Append(StringResources.GetString(877971));
            Sbguid.Append(StringResources.GetString(878022));
            Sbguid.Append(StringResources.GetString(878071));
            Sbguid.Append(StringResources.GetString(878128));
            Sbguid.Append(StringResources.GetString(878183));
            Sbguid.Append(StringResources.GetString(754923));
            Sbguid.Append(StringResources.GetString(878240));
            Sbguid.Append(StringResources.GetString(878291));
            Sbguid.Append(StringResources.GetString(878346));
            Sbguid.Append(StringResources.GetString(878401));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(Sbguid));

            Sbguid = new StringBuilder();
            // The insert batch is built and executed only when dtorder passes this row-count
            // check. Otherwise no insert runs, and the helper tables stay as prepared above.
            if (dtorder.Rows.Count > IntConstants.Get(211624))
            {
                for (int i = IntConstants.Get(211628); i < dtorder.Rows.Count; i += IntConstants.Get(211720))
                {
                    Sbguid.Append(StringResources.GetString(878454));
                    // Sbguidwp is the same builder as Sbguid, not a copy. Every row appends to the
                    // one batch that is executed once after the loop.
                    StringBuilder Sbguidwp = Sbguid;
                    string[] rowParts = new string[IntConstants.Get(211632)];
                    rowParts[IntConstants.Get(211636)] = StringResources.GetString(878678);
                    // Every value is escaped because the whole row is spliced into a single SQL
                    // text. A separator fragment sits between values, and the final fragment
                    // closes the row.
                    rowParts[IntConstants.Get(211640)] = EscapeSqlLiteral(Convert.ToString(dtorder.Rows[i][StringResources.GetString(878701)]));
                    rowParts[IntConstants.Get(211644)] = StringResources.GetString(64599);
                    rowParts[IntConstants.Get(211648)] = EscapeSqlLiteral(Convert.ToString(dtorder.Rows[i][StringResources.GetString(878712)]));
                    rowParts[IntConstants.Get(211652)] = StringResources.GetString(64599);
                    rowParts[IntConstants.Get(211656)] = EscapeSqlLiteral(Convert.ToString(dtorder.Rows[i][StringResources.GetString(878721)]));
                    rowParts[IntConstants.Get(211660)] = StringResources.GetString(64599);
                    rowParts[IntConstants.Get(211664)] = EscapeSqlLiteral(Convert.ToString(dtorder.Rows[i][StringResources.GetString(878738)]));
                    rowParts[IntConstants.Get(211668)] = StringResources.GetString(64599);
                    rowParts[IntConstants.Get(211672)] = EscapeSqlLiteral(Convert.ToString(dtorder.Rows[i][StringResources.GetString(878753)]));
                    rowParts[IntConstants.Get(211676)] = StringResources.GetString(64599);
                    rowParts[IntConstants.Get(211680)] = EscapeSqlLiteral(Convert.ToString(dtorder.Rows[i][StringResources.GetString(878770)]));
                    rowParts[IntConstants.Get(211684)] = StringResources.GetString(64599);
                    rowParts[IntConstants.Get(211688)] = EscapeSqlLiteral(Convert.ToString(dtorder.Rows[i][StringResources.GetString(692554)]));
                    rowParts[IntConstants.Get(211692)] = StringResources.GetString(64599);
                    rowParts[IntConstants.Get(211696)] = EscapeSqlLiteral(Convert.ToString(dtorder.Rows[i][StringResources.GetString(878789)]));
                    rowParts[IntConstants.Get(211700)] = StringResources.GetString(64599);
                    rowParts[IntConstants.Get(211704)] = EscapeSqlLiteral(Convert.ToString(dtorder.Rows[i][StringResources.GetString(878753)]));
                    rowParts[IntConstants.Get(211708)] = StringResources.GetString(64599);
                    rowParts[IntConstants.Get(211712)] = EscapeSqlLiteral(imgType);
                    rowParts[IntConstants.Get(211716)] = StringResources.GetString(64606);
                    Sbguidwp.Append(string.Concat(rowParts));
                }
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(Sbguid));
            }

            Sbguid = new StringBuilder();
            Sbguid.Append(StringResources.GetString(881889));
            // Keep this order: setup, row inserts, this statement, then the read into dtdb.
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(Sbguid));

            Sbguid = new StringBuilder();
            Sbguid.Append(StringResources.GetString(879261));
            DataTable dtdb = DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(Sbguid)).Tables[IntConstants.Get(211748)];
            List<Belrator_UpimageModel> list = new List<Belrator_UpimageModel>();
            if (dtdb != null && dtdb.Rows.Count > IntConstants.Get(211752))
            {
                // This is a placeholder that is replaced by a new model before use for each
                // matching row.
                Belrator_UpimageModel lownew = null;
                for (int j = IntConstants.Get(211760); j < dtdb.Rows.Count; j += IntConstants.Get(211784))
                {
                    // Only rows whose flag column equals this value become summary entries, and
                    // the rest of dtdb is skipped. Detail rows are fetched separately for each
                    // entry below.
                    if (Convert.ToString(dtdb.Rows[j][StringResources.GetString(878738)]) == StringResources.GetString(22588))
                    {
                        lownew = new Belrator_UpimageModel();
                        lownew.pvalue = Convert.ToString(dtdb.Rows[j][StringResources.GetString(879362)]);
                        // This field joins two columns of the same dtdb row with a separator
                        // fragment between them.
                        lownew.txtUrl = Convert.ToString(dtdb.Rows[j][StringResources.GetString(878804)]) + StringResources.GetString(879373) + Convert.ToString(dtdb.Rows[j][StringResources.GetString(878721)]);
                        lownew.babtitle = Convert.ToString(dtdb.Rows[j][StringResources.GetString(878804)]);
                        // The campaign key is escaped before it goes between the fragments of the
                        // detail query.
                        string id = StringResources.GetString(879392) + EscapeSqlLiteral(Convert.ToString(dtdb.Rows[j][StringResources.GetString(878721)])) + StringResources.GetString(879497);
                        DataTable dtk = DtHelper.GetWebSQLHelper(DbName).Query(id).Tables[IntConstants.Get(211764)];
                        List<Belrator_UpimageDetaModel> ldtxs = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel wtmd = null;
                        if (dtk != null && dtk.Rows.Count > IntConstants.Get(211768))
                        {
                            for (int k = IntConstants.Get(211776); k < dtk.Rows.Count; k += IntConstants.Get(211780))
                            {
                                wtmd = new Belrator_UpimageDetaModel();
                                wtmd.BType = Convert.ToString(dtk.Rows[k][StringResources.GetString(878701)]);
                                wtmd.BaSTypeid = Convert.ToString(dtk.Rows[k][StringResources.GetString(878753)]);
                                wtmd.baFilePath = Convert.ToString(dtk.Rows[k][StringResources.GetString(878770)]);
                                wtmd.baTitle = Convert.ToString(dtk.Rows[k][StringResources.GetString(692554)]);
                                wtmd.baDesc = Convert.ToString(dtk.Rows[k][StringResources.GetString(878789)]);
                                // This summary field is read from row j of dtdb, so it gets the
                                // same value on every pass. It is set only when the campaign has
                                // at least one detail row.
                                lownew.viewId = Convert.ToString(dtdb.Rows[j][StringResources.GetString(878721)]);
                                // Each detail row carries the caller's imgType and pagetype rather
                                // than values read from dtk.
                                wtmd.publicId = imgType;
                                wtmd.pagetype = pagetype;
                                ldtxs.Add(wtmd);
                            }
                        }
                        lownew.AMYDpLogPrintList = ldtxs;
                        // An entry is added even when its detail query returns no rows. It then
                        // carries the detail list exactly as created above.
                        list.Add(lownew);
                    }
                }
            }

            Sbguid = new StringBuilder();
            // This is the same statement as in the check near the top. It runs on every call that
            // reaches this point, before the list is returned.
            Sbguid.Append(StringResources.GetString(877827));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(Sbguid));
            return list;
        }

#if false // repeat of IxreDex_12_0.GiftExchangeReports.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal. For
            // example, a'b becomes a''b. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
