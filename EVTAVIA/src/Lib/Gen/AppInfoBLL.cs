namespace EVTAVIA.Controllers
{
    /// <summary>Visit settings of the app: their query is not in this repository.</summary>
    public class AppInfoBLL
    {
        public static readonly AppInfoBLL Instance = new AppInfoBLL();

        public string GetVisitMonthMax(object identity) { throw Lacking.Of("AppInfoBLL.GetVisitMonthMax"); }
    }
}
