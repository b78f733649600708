namespace EVTAVIA.Controllers
{
    public static class Enums
    {
        /// <summary>The catalog (outcome) of a GPS-platform answer.</summary>
        public enum WebApiReturnCatalog
        {
            失败 = 0,
            成功 = 1
        }
    }
}
