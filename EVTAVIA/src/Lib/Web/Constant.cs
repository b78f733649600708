using System;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Constants of the web app (DBUtility has classes of this name of its own). The registration
    /// page's file paths, markers and statements are not in this repository: reading one fails
    /// naming it. CH_VL is the vertical line its name says.
    /// </summary>
    public static class Constant
    {
        public const int OPERATE_SUCCESS = 1;
        public const int OPERATE_FAIL = 0;

        public static string FILEPATH_XML { get { throw NotHeld("FILEPATH_XML"); } }
        public static string WLT_APP_SOURCEFLAG { get { throw NotHeld("WLT_APP_SOURCEFLAG"); } }
        public static string XML_LICENSE { get { throw NotHeld("XML_LICENSE"); } }
        public static char CH_VL { get { return '|'; } }
        public static string CommStr { get { throw NotHeld("CommStr"); } }
        public static string CommStr2 { get { throw NotHeld("CommStr2"); } }

        private static Exception NotHeld(string name)
        {
            throw new NotSupportedException("Constant." + name + ": the value is not in this repository");
        }
    }
}
