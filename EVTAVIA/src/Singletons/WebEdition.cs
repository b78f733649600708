using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The signed-in user's ERP edition.</summary>
    public static class WebEdition
    {
        public static new string ToString() => LoginTicket.Current.EditionName;
    }
}
