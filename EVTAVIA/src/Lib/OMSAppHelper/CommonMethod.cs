using EVTAVIA.Controllers;

namespace OMSAppHelper.Common
{
    public static class CommonMethod
    {
        /// <summary>Sets one named part of the answer (e.g. "ret", "msg", "total").</summary>
        public static void AssignValue(WebResResult result, string name, object value)
        {
            result.Set(name, value);
        }
    }
}
