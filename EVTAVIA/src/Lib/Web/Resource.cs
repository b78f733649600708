using System.Collections.Generic;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The console's resource texts (messages, formats and SQL kept in the resource file Resource).
    /// The messages, the date format, the default number and the quote-doubling pair their names
    /// say are those plain values; the SQL and the others this repository does not hold: reading
    /// one fails with an exception that names it.
    /// </summary>
    public static class Resource
    {
        public static string DateTimeFormat { get { return "yyyy-MM-dd HH:mm:ss"; } }
        public static int DefaultInt { get { return 0; } }
        public static string DisassembleWmsType { get { return NotHeld<string>("Resource.DisassembleWmsType"); } }
        public static string Fail { get { return "失败"; } }
        public static string FindNull { get { return "未找到"; } }
        public static string LoadList { get { return NotHeld<string>("Resource.LoadList"); } }
        public static string Modify { get { return NotHeld<string>("Resource.Modify"); } }
        public static string ModifyFail { get { return "修改失败"; } }
        public static string SqlReplaceFrom { get { return "'"; } }
        public static string SqlReplaceTo { get { return "''"; } }
        public static string Success { get { return "成功"; } }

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
