/*
 * Upgrades a database schema and its data to a later layout, building SQL batches from statements
 * fetched by numeric id from StringTable and running each batch through
 * Convertor.GlobalExecuteSql. TableStructure resolves three id tables into add-column,
 * column-description and alter statements and runs them as one batch. TableData builds a second,
 * longer batch from fixed script ids, some chosen by the edition name, and first runs
 * TableChuOldData's own batch. Each public method catches its exceptions, shows them in an error
 * dialog and returns true in every case.
 */
using System;
using System.Text;
using System.Windows.Forms;

using App.Instances;
using WSM_ZD;

namespace WELRENIX
{
    public partial class HistoricalVersion78
    {
        /// <summary>
        /// Builds the add-column and column-description statements for TableStructure; it is the
        /// only member of this class that holds state.
        /// </summary>
        private Install ins = new Install();

        //表名-字段名-字段类型
        private static readonly int[,] intFieldIds = new int[,]
        {
            { 943805, 1115509, 1115524 },
            { 943805, 1115537, 1115524 },
            { 943805, 1115558, 1115524 },
            { 943805, 1115581, 1115524 },
            { 943805, 944112, 1115524 },
            { 1115600, 1115581, 1115524 },
            { 1115600, 1115647, 1115524 },
            { 1115600, 992468, 1115524 },
            { 992360, 1048574, 1115524 },
            { 1049261, 1048574, 1115524 },
            { 1049127, 1115558, 1115524 },
            { 1115662, 1115719, 1115524 },
            { 1115744, 1115719, 1115524 },
            { 991768, 1115537, 881476 },
            { 991768, 1001469, 1115524 },
            { 1049988, 1115537, 881476 },
            { 1049988, 1001469, 1115524 },
            { 1049651, 1115509, 1115524 },
            { 1049778, 1115799, 1115524 },
            { 1049778, 1115824, 1115524 },
            { 1049394, 1115509, 1115524 },
            { 1000536, 1115853, 1115524 },
            { 1000970, 1048574, 1115524 },
            { 1001045, 1001469, 1115524 },
            { 978785, 1115892, 1115524 },
            { 978785, 1115905, 1115524 },
            { 1115920, 1115975, 881476 },
            { 1115920, 1001469, 1115524 }
        };

        //表名-字段名-字段类型-默认值
        private static readonly int[,] intAddFieldIds = new int[,]
        {
            { 1116210, 1048738, 881199, 992098 },
            { 992215, 1048738, 881199, 992098 },
            { 1116255, 1048738, 881199, 992098 },
            { 1048916, 943842, 914529, 992098 },
            { 1048916, 1116308, 914529, 992098 },
            { 1048916, 1116335, 914529, 992098 },
            { 1048916, 1116358, 914529, 992098 },
            { 1048916, 1116391, 914529, 992098 },
            { 1048916, 1001266, 1000606, 992098 },
            { 881147, 1116420, 881199, 914491 },
            { 1000536, 1116449, 881199, 914491 },
            { 1000536, 1116484, 881199, 914491 },
            { 1000536, 1116519, 881199, 914491 },
            { 1000536, 1116554, 881199, 914491 },
            { 1000536, 1116589, 881199, 914491 },
            { 1000970, 961339, 944232, 944259 },
            { 1000970, 1116624, 944232, 944259 },
            { 1049988, 1048551, 881476, 961561 },
            { 1049988, 1116641, 881476, 961561 },
            { 1049988, 1116674, 881199, 914491 },
            { 1049988, 1116701, 914529, 914491 },
            { 1049988, 1116736, 914529, 914491 },
            { 1116769, 1116818, 881199, 914491 },
            { 991768, 1116839, 914529, 1116864 },
            { 991768, 993062, 914529, 1116864 },
            { 991768, 1116887, 914529, 1116864 },
            { 991768, 1116920, 914529, 1116864 },
            { 991768, 1001123, 881476, 944259 },
            { 991768, 1116957, 881476, 944259 },
            { 991768, 1116974, 914529, 914491 },
            { 991768, 1048551, 1117003, 944259 },
            { 991768, 1117012, 1117003, 944259 },
            { 991768, 1000669, 881199, 914491 },
            { 991768, 1117057, 914529, 914491 },
            { 991768, 1117084, 881199, 914491 },
            { 991768, 1117109, 881476, 944259 },
            { 991768, 1117144, 914529, 914491 },
            { 991768, 1117179, 914529, 914491 },
            { 1117210, 1117283, 914529, 914491 },
            { 1117210, 1117308, 914833, 914491 },
            { 1117337, 1117384, 881476, 944259 },
            { 1117421, 1117466, 881476, 944259 },
            { 1117497, 1117570, 881199, 914491 },
            { 914392, 992083, 914529, 914491 },
            { 1117595, 1117466, 881476, 944259 },
            { 1048798, 1117646, 881476, 944259 },
            { 881147, 1117665, 881199, 914491 },
            { 1117684, 1117721, 881476, 944259 },
            { 1117738, 1117783, 881199, 914491 },
            { 1117738, 1117810, 881199, 914491 },
            { 1117738, 1117835, 881199, 914491 },
            { 1117738, 1117852, 914529, 914491 },
            { 1117738, 1117869, 881199, 914491 },
            { 1117738, 1000669, 881199, 914491 },
            { 1117738, 1117890, 881199, 914491 },
            { 1117738, 1117915, 914529, 914491 },
            { 1117738, 1117934, 914529, 914491 },
            { 1117951, 1117986, 881476, 944259 },
            { 1117951, 1118003, 881476, 944259 },
            { 1117951, 1118024, 1000606, 914491 },
            { 1118043, 752924, 881199, 914491 }
        };

        //表名-字段名-字段说明
        private static readonly int[,] intFieldDescriptionIds = new int[,]
        {
            { 1116769, 1116818, 1118646 },
            { 943805, 1118729, 1118744 },
            { 1049261, 1118809, 1118878 },
            { 1115662, 1115719, 1119024 },
            { 1115744, 1115719, 1119119 },
            { 1049988, 1001469, 1119212 },
            { 1049988, 1119281, 1119336 },
            { 978785, 1115892, 1119405 },
            { 978785, 1115905, 1119472 }
        };

        public HistoricalVersion78()
        {
           
        }

        /// <summary>
        /// Builds one SQL batch in this order: the added columns, then the column descriptions
        /// (both in strSb), then the alter statements, then the extra scripts. Placing strSb first
        /// means the added columns and their descriptions run before any alter in the same batch.
        /// Returns true even when the batch fails.
        /// </summary>
        public bool TableStructure()
        {
            try
            {
                StringBuilder strSb = new StringBuilder();
                StringBuilder strAlterSb = new StringBuilder();
                // One format string is shared by every alter row; each row's three ids fill its
                // placeholders {0}, {1} and {2} in column order.
                string strFormat = StringTable.Get(1116006);
                // GetLength(0) is the row count, so each of the 28 rows yields exactly one
                // statement.
                for (int i = 0; i < intFieldIds.GetLength(0); i += 1)
                {
                    // After each formatted statement, the string for id 3566 is appended as its
                    // own line. This keeps the statements separate within the single batch.
                    strAlterSb.AppendFormat(strFormat, StringTable.Get(intFieldIds[i, 0]), StringTable.Get(intFieldIds[i, 1]), StringTable.Get(intFieldIds[i, 2])).AppendLine(StringTable.Get(3566));
                }
                strAlterSb.AppendLine();

                // Each row's four resolved strings go to Install.getAddTableFieldString in column
                // order. The statement it returns is added on its own line.
                for (int i = 0; i < intAddFieldIds.GetLength(0); i += 1)
                {
                    strSb.AppendLine(ins.getAddTableFieldString(StringTable.Get(intAddFieldIds[i, 0]), StringTable.Get(intAddFieldIds[i, 1]), StringTable.Get(intAddFieldIds[i, 2]), StringTable.Get(intAddFieldIds[i, 3])));
                }

                // Built here, but placed last in the concatenation at the end, so these four
                // scripts run after every alter statement.
                StringBuilder strOtherSb = new StringBuilder();
                strOtherSb.AppendLine(StringTable.Get(1118072));
                strOtherSb.AppendLine(StringTable.Get(58784));
                strOtherSb.AppendLine(StringTable.Get(1118372));
                strOtherSb.AppendLine(StringTable.Get(59492));

                // The descriptions are appended to strSb after all the added columns, so a
                // description row can refer to a column added earlier in the same batch.
                for (int i = 0; i < intFieldDescriptionIds.GetLength(0); i += 1)
                {
                    strSb.AppendLine(ins.getAddFieldDescriptionString(StringTable.Get(intFieldDescriptionIds[i, 0]), StringTable.Get(intFieldDescriptionIds[i, 1]), StringTable.Get(intFieldDescriptionIds[i, 2])));
                }

                // All three builders are sent in one call, so a failure anywhere in the batch is
                // reported through the single catch below.
                Convertor.GlobalExecuteSql(string.Concat(strSb.ToString(), strAlterSb.ToString(), strOtherSb.ToString()));
            }
            catch (Exception ex)
            {
                // The error text combines a fixed Chinese prefix with the exception message;
                // execution then continues to the return below.
                WSM_ZD.MessageBox.ShowError(StringTable.Get(2234), new string[] { "78历史版本处理表结构出现异常,异常原因:", ex.Message });
            }
            return true;
        }

        /// <summary>
        /// Builds the data upgrade script from a fixed sequence of script ids, with two segments
        /// included only when the edition name matches. Before building, it runs TableChuOldData's
        /// separate batch.
        /// </summary>
        public bool TableData(string EditionName)
        {
            StringBuilder sqlSb = new StringBuilder();
            try
            {
                // Doubling single quotes lets the name sit inside a quoted SQL literal in the
                // format strings below. For example, O'Neil becomes O''Neil.
                string strEditionName = EditionName == null ? null : EditionName.Replace("'", "''");

                AppendScripts(sqlSb, 1119572, 1119734);
                // This executes at once through its own GlobalExecuteSql call, so its statements
                // run before anything collected in sqlSb.
                TableChuOldData();
                // Both edition-dependent formats receive the escaped name as {0}. The two
                // AppendFormat calls without arguments take their strings as format strings, so
                // any literal brace in them must be doubled.
                sqlSb.AppendFormat(StringTable.Get(1119791), strEditionName);
                sqlSb.AppendFormat(StringTable.Get(1119872));
                sqlSb.AppendFormat(StringTable.Get(1119957), strEditionName);
                sqlSb.AppendFormat(StringTable.Get(1120042));
                // AppendScripts adds each string with no separator, so every stored script must
                // end with its own separator. Repeated ids, such as 1007281, are appended again
                // each time they appear.
                AppendScripts(sqlSb, 1122640, 1122757, 1122772, 1122833, 1122938, 1123017, 1123124, 1123258, 1123343, 1123432,
                    1123626, 1123679, 1123714, 1123741, 1123772, 1123855, 1007281);
                // The segment below is added only when the raw, unescaped edition name ends with
                // the string for id 1123916.
                if (EditionName.EndsWith(StringTable.Get(1123916)))
                {
                    AppendScripts(sqlSb, 1123925, 58784, 1124097, 1007281);
                }
                AppendScripts(sqlSb, 1124239, 1124387, 1124508, 1124589, 1124648, 1124771, 1124866, 1124943, 1125000, 1006936,
                    1125065, 1125134, 1125187, 1125242, 1125253, 1125421, 1125474, 1125551, 1125646, 1125691,
                    1125762, 1125646, 1125881, 1125976, 1126071, 1126233, 1126379, 1126504, 1126627, 1126803,
                    1126918, 1127039, 1127158, 1006936, 1127308, 1007281, 1127522, 1127676, 1127763, 1127838,
                    1128066, 1128115, 1130909, 1127763, 1131063, 1131257);
                sqlSb.AppendLine(StringTable.Get(1131296));
                sqlSb.AppendLine(StringTable.Get(1131423));
                sqlSb.AppendLine(StringTable.Get(1131478));
                AppendScripts(sqlSb, 1132336, 1006936, 1132614, 1125242, 1133048, 1133173, 1133184, 1144260, 1144269, 1144384,
                    1144507, 1006936, 1144606, 59492, 1145750, 1006936, 1145855, 1007281, 1147005, 1147189,
                    1147242, 1147384, 1147530);
                // The start and length of the substring come from IndexTable. A name too short for
                // them throws ArgumentOutOfRangeException, which the catch below reports, and then
                // nothing in sqlSb is executed.
                if (EditionName.Substring(IndexTable.Get(4768), IndexTable.Get(4772)).EndsWith(StringTable.Get(29020)))
                {
                    AppendScripts(sqlSb, 1147944);
                }
                AppendScripts(sqlSb, 1148322, 1148407, 1148557, 1148957, 1149165);

                // Runs the whole collected script as one batch, after TableChuOldData has already
                // finished.
                Convertor.GlobalExecuteSql(sqlSb.ToString());
            }
            catch (Exception ex)
            {
                WSM_ZD.MessageBox.ShowError(StringTable.Get(2234), new string[] { "78历史版本处理数据出现异常,异常原因:", ex.Message });
            }
            return true;
        }

        /// <summary>
        /// Joins five stored scripts in a fixed order and runs them as one batch. Each string goes
        /// through string.Format with no arguments, so any literal brace in it must be doubled. It
        /// is called from TableData, and it returns true even if the batch fails.
        /// </summary>
        public bool TableChuOldData()
        {
            string strSql = string.Empty;
            try
            {
                strSql = string.Format(StringTable.Get(1149330));
                strSql += string.Format(StringTable.Get(1153812));
                strSql += string.Format(StringTable.Get(1155298));
                strSql += string.Format(StringTable.Get(1177424));
                strSql += string.Format(StringTable.Get(1184468));
                Convertor.GlobalExecuteSql(strSql);
            }
            catch (Exception ex)
            {
                // The dialog prefix here also comes from StringTable, unlike the literal prefixes
                // used in the other two methods.
                WSM_ZD.MessageBox.ShowError(StringTable.Get(2234), new string[] { StringTable.Get(1188044), ex.Message });
            }
            return true;
        }

        /// <summary>
        /// Appends the scripts in the order the ids are given, including duplicates, without adding
        /// separators or line breaks. An empty id list leaves the builder unchanged.
        /// </summary>
        private static void AppendScripts(StringBuilder sqlSb, params int[] scriptIds)
        {
            foreach (int scriptId in scriptIds)
            {
                sqlSb.Append(StringTable.Get(scriptId));
            }
        }
    }
}
