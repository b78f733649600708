using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.Serialization;
using log4net;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// PunchListQuery接口
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
      
    }
}
