using System.Data;

namespace DBUtility.PhoneInterface
{
    internal static class BasePub
    {
        /// <summary>The report table packed for the phone (how it is packed is not in this repository).</summary>
        public static DataSet DataPacking(string dbName, DataTable table)
        {
            throw NotInRepository.Rule("BasePub.DataPacking");
        }
    }
}
