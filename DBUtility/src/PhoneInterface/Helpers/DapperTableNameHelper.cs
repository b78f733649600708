/*
 * Gathers the type-list and order-body readers that the phone classes call, each taking a database
 * name plus a type id, filter text, order type or serial values. Every method throws rather than
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DapperTableNameHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DapperTableNameHelper
    {
        /// <summary>
        /// Even the bool method throws, so a caller never sees false from it.
        /// </summary>
        public static bool Ctypecy_FillSqlite(string dbName, string typeid)
        {
            throw NotInRepository.Rule("DapperTableNameHelper.Ctypecy_FillSqlite");
        }

        public static DataTable Ptypecy_GetListDataTable(string dbName, string typeid)
        {
            throw NotInRepository.Rule("DapperTableNameHelper.Ptypecy_GetListDataTable");
        }

        public static DataTable TypeCy_GetListDataTable(string dbName, string typeid)
        {
            throw NotInRepository.Rule("DapperTableNameHelper.TypeCy_GetListDataTable");
        }

        /// <summary>
        /// Unlike its neighbours, this one takes where-clause text rather than a type id.
        /// </summary>
        public static DataTable python3_TypeCy_GetListDataTable(string dbName, string strWhere)
        {
            throw NotInRepository.Rule("DapperTableNameHelper.python3_TypeCy_GetListDataTable");
        }

        public static string GetOrderCallBodyList(HHERPH5_13_1 hHERPH5_13_1, string orderType, string dbName)
        {
            throw NotInRepository.Rule("DapperTableNameHelper.GetOrderCallBodyList");
        }

        /// <summary>
        /// Both overloads pass the same text, so the message does not show whether the list form or
        /// the string form was called.
        /// </summary>
        public static DataTable BillBodyPTypeCheckSerial(HHERPH5_13_1 hHERPH5_13_1, string dbName, List<object> productSerial)
        {
            throw NotInRepository.Rule("DapperTableNameHelper.BillBodyPTypeCheckSerial");
        }

        public static DataTable BillBodyPTypeCheckSerial(HHERPH5_13_1 hHERPH5_13_1, string dbName, string productSerial)
        {
            throw NotInRepository.Rule("DapperTableNameHelper.BillBodyPTypeCheckSerial");
        }
    }
}
