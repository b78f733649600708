namespace EVTAVIA.Controllers
{
    /// <summary>Calls of the customer-ordering (KHT) API, an outside service (its address is the appSettings "KhtApiAddress").</summary>
    public static class WebRetApi
    {
        public static string HttpGet(string url)
        {
            return OutsideService.Send(url, "GET", null, null);
        }
    }
}
