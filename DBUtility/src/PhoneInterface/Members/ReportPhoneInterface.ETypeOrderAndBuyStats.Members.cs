using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface
    {
        /// <summary>
        /// The report SQL text kept under <paramref name="key"/> in the program's language
        /// resources (hidden text: the table is not in this repository, so reading fails, naming it).
        /// </summary>
        private static string Lang(string key)
        {
            return NotInRepository.Text("Lang(" + key + ")");
        }

        /// <summary>A command text kept under <paramref name="key"/> (hidden text, as Lang).</summary>
        private static string CmdText(string key)
        {
            return NotInRepository.Text("CmdText(" + key + ")");
        }

        /// <summary>A new, empty result table.</summary>
        private static DataTable GetDBTable()
        {
            return new DataTable();
        }

        /// <summary>The "in (...)" filter: <paramref name="format"/> with the id (quotes doubled) in its {0}.</summary>
        private static string GetDbSqlStrIn(string format, string id)
        {
            return string.Format(format, (id ?? "").Replace("'", "''"));
        }

        /// <summary>
        /// The summed quantity or amount column of the order report for the user's rights
        /// (how the column is put together is not in this repository).
        /// </summary>
        private string GetSumColumn(string eid, string column, string alias, string login)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetSumColumn");
        }
    }
}
