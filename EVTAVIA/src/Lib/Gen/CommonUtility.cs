/*
 * The nested Common.ReturnErrorMessage returns the exception's Message unchanged, with no stack or
 * inner-exception text.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class CommonUtility
    {
        public static class Common
        {
            public static string ReturnErrorMessage(Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
