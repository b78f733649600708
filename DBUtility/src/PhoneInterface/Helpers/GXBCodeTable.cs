using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Codes a report row's columns for the phone's label layout (the coding is not in this repository).</summary>
    internal class GXBCodeTable
    {
        public string GetRowsColCode(DataTable table, DataRow row)
        {
            throw NotInRepository.Rule("GXBCodeTable.GetRowsColCode");
        }
    }
}
