using DBUtility;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using Model.Category;
using System.Web.Compilation;
using BLL;
using System.Data.SqlClient;
using DBUtility.SqlBulider;
using Model;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    /// <summary>
    /// Has no members of its own; everything it offers comes from BaseInterfaceBLL.
    /// </summary>
    public class GetBTypeAPTotalReport : BaseInterfaceBLL
    {
        public GetBTypeAPTotalReport()
        {
        }
    }
}
