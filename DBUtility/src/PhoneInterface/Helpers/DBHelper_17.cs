/*
 * Gives the 17.x phone download a set of table readers that share one signature (phone, database
 * name, order) and return a DataTable. Every one of them throws instead of returning, so any
 * caller gets an exception at the call and never an empty table.
 */
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The 17.x edition's download tables (orders, generated data, printers) for the phone's local store. Their queries are not in this repository: each fails, naming itself.</summary>
    internal static class DBHelper_17
    {
        public static DataTable SQLGetData_17_1(BasePhoneInterface phone, string dbName, string order)
        {
            // The throw makes the DataTable return type unreachable. The text passed is a literal,
            // so renaming the method means editing the string by hand to keep the message
            // matching.
            throw NotInRepository.Rule("DBHelper_17.SQLGetData_17_1");
        }

        public static DataTable SQLGetData_117(BasePhoneInterface phone, string dbName, string order)
        {
            throw NotInRepository.Rule("DBHelper_17.SQLGetData_117");
        }

        public static DataTable Gen_1(BasePhoneInterface phone, string dbName, string order)
        {
            throw NotInRepository.Rule("DBHelper_17.Gen_1");
        }

        public static DataTable Gen_2(BasePhoneInterface phone, string dbName, string order)
        {
            throw NotInRepository.Rule("DBHelper_17.Gen_2");
        }

        public static DataTable Gen_3(BasePhoneInterface phone, string dbName, string order)
        {
            throw NotInRepository.Rule("DBHelper_17.Gen_3");
        }

        public static DataTable Gen_4(BasePhoneInterface phone, string dbName, string order)
        {
            throw NotInRepository.Rule("DBHelper_17.Gen_4");
        }

        public static DataTable Gen_5(BasePhoneInterface phone, string dbName, string order)
        {
            throw NotInRepository.Rule("DBHelper_17.Gen_5");
        }

        public static DataTable Gen_7(BasePhoneInterface phone, string dbName, string order)
        {
            throw NotInRepository.Rule("DBHelper_17.Gen_7");
        }

        /// <summary>
        /// Same pattern as the Gen_ readers: the message carries only the class and method name,
        /// nothing from the arguments.
        /// </summary>
        public static DataTable Sys_Print_Printers(BasePhoneInterface phone, string dbName, string order)
        {
            throw NotInRepository.Rule("DBHelper_17.Sys_Print_Printers");
        }
    }
}
