using System.Collections;

namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers of the HHERP H5 edition (HHERPH5_13_1).</summary>
    internal static class CommonFun
    {
        public static bool IsNull(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>The PDA tables of the phone's data package (the list is not in this repository).</summary>
        public static ArrayList GetPDATableNameList() { throw NotInRepository.Rule("CommonFun.GetPDATableNameList"); }

        /// <summary>The configuration database's name (not in this repository).</summary>
        public static string GetConfigDB() { return NotInRepository.Text("CommonFun.GetConfigDB"); }

        /// <summary>The stored form of a member card's second flag (the rule is not in this repository).</summary>
        public static string Change_tflag2(string tflag2) { throw NotInRepository.Rule("CommonFun.Change_tflag2"); }

        /// <summary>The kind of a bar-code rule (the rule is not in this repository).</summary>
        public static int IsAtoD(string barRule) { throw NotInRepository.Rule("CommonFun.IsAtoD"); }
    }
}
