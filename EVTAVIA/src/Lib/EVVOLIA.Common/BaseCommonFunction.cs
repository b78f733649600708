/*
 * Sets Code in place on a ResponseData owned by the caller, and returns nothing.
 */
using EVTAVIA.Controllers;

namespace EVVOLIA.Common
{
    public static class BaseCommonFunction
    {
        /// <summary>Sets the answer's result code.</summary>
        public static void AddResponseData(ResponseData data, int code)
        {
            data.Code = code;
        }
    }
}
