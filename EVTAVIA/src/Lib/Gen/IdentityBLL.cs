namespace EVTAVIA.Controllers
{
    public class IdentityBLL
    {
        public static readonly IdentityBLL Instance = new IdentityBLL();

        /// <summary>The connection string of the report context's account set.</summary>
        public string GetIdentity(string dbName)
        {
            return DBUtility.PubConstant.GetConnectionString(dbName);
        }
    }
}
