using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface
    {
        /// <summary>The label queries are SQL text.</summary>
        private readonly CommandType? m_CommandType = CommandType.Text;

        /// <summary>The folder the phone's SQLite files are kept under ("Data/" below it), with a trailing separator.</summary>
        private static string DBUtilityDirString
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/"; }
        }

        /// <summary>The condition on a creator column (how it is built is not in this repository).</summary>
        private string CreateSql(string dbName, string prefix, string suffix, string user)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.CreateSql");
        }
    }
}
