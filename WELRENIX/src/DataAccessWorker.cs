/*
 * Declares an internal class that adds no members and inherits all behavior from
 * SqlTableInstallData.
 */
using DBUtility;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Xml.XPath;

namespace WELRENIX
{
   internal class DataAccessWorker: SqlTableInstallData
    {
    }
}
