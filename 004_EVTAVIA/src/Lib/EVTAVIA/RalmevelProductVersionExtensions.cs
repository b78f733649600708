using System;
using DBUtility;

namespace EVTAVIA
{
    internal static class RalmevelProductVersionExtensions
    {
        /// <summary>
        /// The program's version type for a code word. How a code word maps to a version is not in
        /// this repository and none is made up here, so the check stays in force: it fails, naming itself.
        /// </summary>
        public static string GetVersion(this RalmevelProductVersion version, string codeWord)
        {
            throw new NotSupportedException("RalmevelProductVersion.GetVersion: the code-word scheme is not in this repository");
        }
    }
}
