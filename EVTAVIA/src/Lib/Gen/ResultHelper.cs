/*
 * Result text helpers: the NullResult getter and GetResultString both throw the exception
 * Lacking.Of gives for their names.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class ResultHelper
    {
        public static string NullResult { get { throw Lacking.Of("ResultHelper.NullResult"); } }

        public static string GetResultString(object exception)
        {
            throw Lacking.Of("ResultHelper.GetResultString");
        }
    }
}
