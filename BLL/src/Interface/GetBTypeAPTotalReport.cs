/*
 * Declares a partial interface class derived from BaseInterfaceBLL, giving it an empty
 * parameterless constructor.
 */
using DBUtility;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using System.Web.Compilation;
using BLL;
using System.Data.SqlClient;
using Model;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    public partial class GetBTypeAPTotalReport : BaseInterfaceBLL
    {
        public GetBTypeAPTotalReport()
        {
        }
    }
}
