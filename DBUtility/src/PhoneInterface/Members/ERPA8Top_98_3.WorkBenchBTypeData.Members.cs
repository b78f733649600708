using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3
    {
        /// <summary>Sets one value of the work-bench reply (replacing a value of the same name).</summary>
        private static void GetWorkBenchBTypeColligateDataDict(Dictionary<string, object> dict, string name, object value)
        {
            dict[name] = value;
        }
    }
}
