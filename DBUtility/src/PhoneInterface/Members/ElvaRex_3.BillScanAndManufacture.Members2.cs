using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3
    {
        /// <summary>A new, empty result table.</summary>
        private static DataTable GetDefaultTable()
        {
            return new DataTable();
        }

        /// <summary>The empty result of a document this edition does not keep: one table named after it.</summary>
        private static DataTable[] BuildTable(string document)
        {
            return new[] { new DataTable(document) };
        }

        // The scanned-bill query, its bill-number filter and options, and a language word of the
        // account set: their SQL and texts are not in this repository.
        private string GetBillReportOfBillHeadSQL(string qcode, string dbName) { throw NotInRepository.Rule("ElvaRex_3.GetBillReportOfBillHeadSQL"); }
        private string GetQCodeSQLWhereBillNumber(string dbName, string qcode, int kind, string billL) { throw NotInRepository.Rule("ElvaRex_3.GetQCodeSQLWhereBillNumber"); }
        private object BuildManufactureBillOpptions(string locateType, string qcode, string pdaColumn, string dataColumn, string billNumberWhere) { throw NotInRepository.Rule("ElvaRex_3.BuildManufactureBillOpptions"); }
        private string TryGetLanguageWord(string dbName, string id, string defaultId) { return NotInRepository.Text("ElvaRex_3.TryGetLanguageWord(" + id + ")"); }
    }
}
