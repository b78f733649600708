/*
 * Stores a record count in a page answer's RecordCount, replacing any earlier value.
 */
namespace EVTAVIA.Controllers
{
    public static class WebResultHelper
    {
        public static void SetResDataCount(WebResResult result, int count)
        {
            result.RecordCount = count;
        }
    }
}
