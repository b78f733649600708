using System.Data.SqlClient;
using Basic.Framework.SQLHelp;
using Basic.Framework.Logging;
using Basic.Framework.Common;
using Basic.Framework.Web;
using Basic.Framework.Web.Mvc;
using Basic.Framework.Data;
using Basic.Framework.Configuration;
using DBUtility;

namespace DBUtility.PhoneInterface
{                     
    /// <summary>
    /// Declares no members; an instance offers only what object provides.
    /// </summary>
    public class Belrator_CusCard_list
	{
	}
}
