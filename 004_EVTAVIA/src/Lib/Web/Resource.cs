using System.Collections.Generic;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The console's resource texts (messages, formats and SQL kept in the resource file Resource),
    /// which this repository does not hold: reading one fails with an exception that names it.
    /// </summary>
    public static class Resource
    {
        public static string DateTimeFormat { get { return NotHeld<string>("Resource.DateTimeFormat"); } }
        public static int DefaultInt { get { return NotHeld<int>("Resource.DefaultInt"); } }
        public static string DisassembleWmsType { get { return NotHeld<string>("Resource.DisassembleWmsType"); } }
        public static string Fail { get { return NotHeld<string>("Resource.Fail"); } }
        public static string FindNull { get { return NotHeld<string>("Resource.FindNull"); } }
        public static string LoadList { get { return NotHeld<string>("Resource.LoadList"); } }
        public static string Modify { get { return NotHeld<string>("Resource.Modify"); } }
        public static string ModifyFail { get { return NotHeld<string>("Resource.ModifyFail"); } }
        public static string SqlReplaceFrom { get { return NotHeld<string>("Resource.SqlReplaceFrom"); } }
        public static string SqlReplaceTo { get { return NotHeld<string>("Resource.SqlReplaceTo"); } }
        public static string Success { get { return NotHeld<string>("Resource.Success"); } }

        public static class wltSqlServer
        {
            public static string wltDispatchDal { get { return NotHeld<string>("Resource.wltSqlServer.wltDispatchDal"); } }
        }

        internal static T NotHeld<T>(string name)
        {
            throw new KeyNotFoundException(name + ": the resource text is not in this repository");
        }
    }
}
