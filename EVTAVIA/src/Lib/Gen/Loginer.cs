namespace EVTAVIA.Controllers
{
    public static class Loginer
    {
        /// <summary>The signed-in user's account set (the project the promotion queries run on).</summary>
        public static string ProjectName
        {
            get { return LoginTicket.Current.DbName; }
        }
    }
}
