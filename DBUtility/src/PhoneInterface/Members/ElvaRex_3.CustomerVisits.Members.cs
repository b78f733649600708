/*
 * Four ElvaRex_3 helpers: one resolves a company connection string, and three run SQL against such
 * a string (a paged select, a plain select, and a write). Each throws the exception
 * NotInRepository.Rule returns for its qualified name, so a caller chaining the connection lookup
 * into a query stops at the first call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    partial class ElvaRex_3
    {
        private string GetCompanyConnString(string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetCompanyConnString");
        }

        private DataTable SelectPageTable(string tempConnectionString, string strSql, DataTable returnTable, Dictionary<string, object> pageParams)
        {
            throw NotInRepository.Rule("ElvaRex_3.SelectPageTable");
        }

        private DataTable SelectTable(string tempConnectionString, string v, DataTable returnTable)
        {
            throw NotInRepository.Rule("ElvaRex_3.SelectTable");
        }

        /// <summary>
        /// The method returns void and the throw comes first, so callers see no count of affected
        /// rows and no success signal.
        /// </summary>
        private void InsertOrUpdateOrDelete(string tempConnectionString, string v)
        {
            throw NotInRepository.Rule("ElvaRex_3.InsertOrUpdateOrDelete");
        }
    }
}
