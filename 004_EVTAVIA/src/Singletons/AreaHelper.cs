using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The signed-in user's database (account set).</summary>
    public static class AreaHelper
    {
        public static string GetDataBase() => LoginTicket.Current.DbName;
    }
}
