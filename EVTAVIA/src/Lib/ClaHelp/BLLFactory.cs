using System.Web;
using DBUtility;
using EVTAVIA.Controllers;

namespace ClaHelp
{
    /// <summary>The database context of a business object for the signed-in user.</summary>
    public class BLLFactory<T>
    {
        public static readonly BLLFactory<T> Instance = new BLLFactory<T>();

        public DbContext GetDbHelper(WebUser user, HttpRequestBase request)
        {
            return new DbContext(PubConstant.GetConnectionString(LoginTicket.Read(request).DbName));
        }
    }
}
