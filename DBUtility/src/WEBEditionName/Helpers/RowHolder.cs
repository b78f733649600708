using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>One carload row of WebEditionQueryProvider and the test that picks its consigner rows.</summary>
    internal sealed class RowHolder
    {
        public DataRow Row;

        /// <summary>Whether a consigner row belongs to Row; the column that links them is not in this repository.</summary>
        public bool Matches(DataRow consigner)
        {
            throw NotInRepository.Rule("RowHolder.Matches");
        }
    }
}
