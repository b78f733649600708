/*
 * SuccessResult builds a new WebResResult with IsError false on every call.
 */
namespace EVTAVIA.Controllers
{
    public static class WebResHelper
    {
        public static WebResResult SuccessResult()
        {
            return new WebResResult { IsError = false };
        }
    }
}
