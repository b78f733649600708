using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The signed-in user's login name.</summary>
    public static class EmptyHolderJ
    {
        public static string Invoke() => LoginTicket.Current.UserName;
    }
}
