/*
 * Runs the same stage, insert and read cycle as GetDataByCusDetail, but selects candidate rows by
 * a date instead of a customer id. The candidate query joins resources 882333, a period fragment
 * chosen by dateType, 882487, the escaped Date and 883243. The flag is checked against resource
 * 22588 rather than "1", and the statement after the inserts is 883481. Each kept row becomes a
 * Belrator_UpimageModel whose details, stamped with the given Date and pagetype, go into
 * AMYDpLogPrintList. Statement 877827 runs again just before the list is returned.
 */
using Holders;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            string text = "";
            // A dateType equal to resource 876494 picks fragment 876505, and any other value picks
            // 876580. Because the test uses ==, a null dateType falls to 876580 instead of
            // throwing.
            if (dateType == StringResources.GetString(876494))
            {
                text = StringResources.GetString(876505);
            }
            else
            {
                text = StringResources.GetString(876580);
            }
            // The array is filled at IntConstants positions and joined with string.Concat, which
            // treats any unset (null) slot as empty text.
            string[] nosqlArr = new string[IntConstants.Get(176040)];
            nosqlArr[IntConstants.Get(176044)] = StringResources.GetString(882333);
            nosqlArr[IntConstants.Get(176048)] = text;
            nosqlArr[IntConstants.Get(176052)] = StringResources.GetString(882487);
            // Date goes through EscapeSql because it is spliced into the query text as a literal.
            nosqlArr[IntConstants.Get(176056)] = EscapeSql(Date);
            nosqlArr[IntConstants.Get(176060)] = StringResources.GetString(883243);
            string nosql = string.Concat(nosqlArr);
            DataTable dataTable = DtHelper.GetWebSQLHelper(DbName).Query(nosql).Tables[IntConstants.Get(176064)];
            StringBuilder stringBuilder;
            string text3 = StringResources.GetString(877693);
            // GetSingleString on query 877693 returns the flag; only a value equal to resource
            // 22588 runs statement 877827 before setup.
            string text2 = DtHelper.GetWebSQLHelper(DbName).GetSingleString(text3, IntConstants.Get(176068));
            if (text2 == StringResources.GetString(22588))
            {
                stringBuilder = new StringBuilder();
                stringBuilder.Append(StringResources.GetString(877827));
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
            }
            // This is the same twelve-piece setup batch used by the other two methods, sent in a
            // single ExecuteSql call.
            stringBuilder = new StringBuilder();
            stringBuilder.Append(StringResources.GetString(877896));
            stringBuilder.Append(StringResources.GetString(692861));
            stringBuilder.Append(StringResources.GetString(877971));
            stringBuilder.Append(StringResources.GetString(878022));
            stringBuilder.Append(StringResources.GetString(878071));
            stringBuilder.Append(StringResources.GetString(878128));
            stringBuilder.Append(StringResources.GetString(878183));
            stringBuilder.Append(StringResources.GetString(754923));
            stringBuilder.Append(StringResources.GetString(878240));
            stringBuilder.Append(StringResources.GetString(878291));
            stringBuilder.Append(StringResources.GetString(878346));
            stringBuilder.Append(StringResources.GetString(878401));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
            stringBuilder = new StringBuilder();
            if (dataTable.Rows.Count > IntConstants.Get(176084))
            {
                for (int i = IntConstants.Get(176088); i < dataTable.Rows.Count; i += IntConstants.Get(176180))
                {
                    stringBuilder.Append(StringResources.GetString(878454));
                    // stringBuilder2 refers to the same StringBuilder object as stringBuilder, so
                    // appending through it extends the one batch that began with 878454.
                    StringBuilder stringBuilder2 = stringBuilder;
                    // Each row's statement starts with header 878678. It then holds the row's
                    // 878701 and 878712 values, the Date argument, and then 878721, 878738,
                    // 878753, 878770, 692554, 878721 and 878721 again. Separators 64599 sit
                    // between the values and 64606 closes the statement.
                    string[] array = new string[IntConstants.Get(176092)];
                    array[IntConstants.Get(176096)] = StringResources.GetString(878678);
                    array[IntConstants.Get(176100)] = EscapeSql(Convert.ToString(dataTable.Rows[i][StringResources.GetString(878701)]));
                    array[IntConstants.Get(176104)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176108)] = EscapeSql(Convert.ToString(dataTable.Rows[i][StringResources.GetString(878712)]));
                    array[IntConstants.Get(176112)] = StringResources.GetString(64599);
                    // This slot takes the Date argument rather than a row column, so every row
                    // staged in one call carries the same date.
                    array[IntConstants.Get(176116)] = EscapeSql(Date);
                    array[IntConstants.Get(176120)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176124)] = EscapeSql(Convert.ToString(dataTable.Rows[i][StringResources.GetString(878721)]));
                    array[IntConstants.Get(176128)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176132)] = EscapeSql(Convert.ToString(dataTable.Rows[i][StringResources.GetString(878738)]));
                    array[IntConstants.Get(176136)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176140)] = EscapeSql(Convert.ToString(dataTable.Rows[i][StringResources.GetString(878753)]));
                    array[IntConstants.Get(176144)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176148)] = EscapeSql(Convert.ToString(dataTable.Rows[i][StringResources.GetString(878770)]));
                    array[IntConstants.Get(176152)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176156)] = EscapeSql(Convert.ToString(dataTable.Rows[i][StringResources.GetString(692554)]));
                    array[IntConstants.Get(176160)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176164)] = EscapeSql(Convert.ToString(dataTable.Rows[i][StringResources.GetString(878721)]));
                    array[IntConstants.Get(176168)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176172)] = EscapeSql(Convert.ToString(dataTable.Rows[i][StringResources.GetString(878721)]));
                    array[IntConstants.Get(176176)] = StringResources.GetString(64606);
                    stringBuilder2.Append(string.Concat(array));
                }
                // The whole batch is sent in one ExecuteSql call.
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
            }
            stringBuilder = new StringBuilder();
            // Statement 883481 sits between the inserts and the read-back; GetDataByCusDetail uses
            // 878819 there and GetDataByEmpDetail uses 880459.
            stringBuilder.Append(StringResources.GetString(883481));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
            stringBuilder = new StringBuilder();
            stringBuilder.Append(StringResources.GetString(879261));
            // Staged rows are read back with query 879261, the same query the other two methods
            // use.
            DataTable dataTable2 = DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(stringBuilder)).Tables[IntConstants.Get(176208)];
            List<Belrator_UpimageModel> Belrator_UpimageModels = new List<Belrator_UpimageModel>();
            if ((dataTable2 == null ? IntConstants.Get(176216) : (dataTable2.Rows.Count > IntConstants.Get(176212) ? 1 : 0)) != 0)
            {
                for (int k = IntConstants.Get(176220); k < dataTable2.Rows.Count; k += IntConstants.Get(176244))
                {
                    // Only rows whose 878738 column equals resource 22588 are kept;
                    // Convert.ToString turns DBNull into text without throwing.
                    if (Convert.ToString(dataTable2.Rows[k][StringResources.GetString(878738)]) == StringResources.GetString(22588))
                    {
                        Belrator_UpimageModel belrator_UpimageModel = new Belrator_UpimageModel();
                        belrator_UpimageModel.pvalue = Convert.ToString(dataTable2.Rows[k][StringResources.GetString(879362)]);
                        belrator_UpimageModel.txtUrl = Convert.ToString(dataTable2.Rows[k][StringResources.GetString(878804)]) + StringResources.GetString(879373) + Convert.ToString(dataTable2.Rows[k][StringResources.GetString(878721)]);
                        belrator_UpimageModel.babtitle = Convert.ToString(dataTable2.Rows[k][StringResources.GetString(878804)]);
                        // The detail query is 879392, then the kept row's escaped 878721 value,
                        // then 879497; it runs once per kept row.
                        string nosql_str = StringResources.GetString(879392) + EscapeSql(Convert.ToString(dataTable2.Rows[k][StringResources.GetString(878721)])) + StringResources.GetString(879497);
                        DataTable dataTable3 = DtHelper.GetWebSQLHelper(DbName).Query(nosql_str).Tables[IntConstants.Get(176224)];
                        List<Belrator_UpimageDetaModel> list = new List<Belrator_UpimageDetaModel>();
                        if ((dataTable3 == null ? IntConstants.Get(176232) : (dataTable3.Rows.Count > IntConstants.Get(176228) ? 1 : 0)) != 0)
                        {
                            for (int n = IntConstants.Get(176236); n < dataTable3.Rows.Count; n += IntConstants.Get(176240))
                            {
                                Belrator_UpimageDetaModel belrator_UpimageDetaModel = new Belrator_UpimageDetaModel();
                                belrator_UpimageDetaModel.BType = Convert.ToString(dataTable3.Rows[n][StringResources.GetString(878701)]);
                                belrator_UpimageDetaModel.BaSTypeid = Convert.ToString(dataTable3.Rows[n][StringResources.GetString(878753)]);
                                belrator_UpimageDetaModel.baFilePath = Convert.ToString(dataTable3.Rows[n][StringResources.GetString(878770)]);
                                belrator_UpimageDetaModel.baTitle = Convert.ToString(dataTable3.Rows[n][StringResources.GetString(692554)]);
                                belrator_UpimageDetaModel.baDesc = Convert.ToString(dataTable3.Rows[n][StringResources.GetString(878789)]);
                                // viewId is copied from the parent row inside the detail loop, so
                                // a row without details keeps the default viewId.
                                belrator_UpimageModel.viewId = Convert.ToString(dataTable2.Rows[k][StringResources.GetString(878721)]);
                                // publicId receives the Date argument as given, not escaped, and
                                // pagetype is copied unchanged.
                                belrator_UpimageDetaModel.publicId = Date;
                                belrator_UpimageDetaModel.pagetype = pagetype;
                                list.Add(belrator_UpimageDetaModel);
                            }
                        }
                        // Details go into AMYDpLogPrintList here, whereas GetDataByCusDetail fills
                        // detalist and GetDataByEmpDetail fills DetaList.
                        belrator_UpimageModel.AMYDpLogPrintList = list;
                        Belrator_UpimageModels.Add(belrator_UpimageModel);
                    }
                }
            }
            stringBuilder = new StringBuilder();
            // Statement 877827 runs once more before the list is returned; an exception in any
            // earlier step skips it.
            stringBuilder.Append(StringResources.GetString(877827));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
            return Belrator_UpimageModels;
        }
    }
}
