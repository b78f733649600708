using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>The warehouse database (connection "WMSDb") of a login account.</summary>
    public class WMSDb : DbContext
    {
        public WMSDb(string connectionString, string loginAccount)
            : base(connectionString, loginAccount)
        {
        }
    }
}
