/*
 * Two query helpers of ERPA8Top_98_3: one runs SQL through SqlHelper, the other looks up an
 * account set's connection string through DbConnectionProvider.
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
    partial class ERPA8Top_98_3
    {
        /// <summary>
        /// value1 and the SQL text go straight to SqlHelper.ExecuteDataTable, and its table is
        /// returned unchanged.
        /// </summary>
        private DataTable QueryForDataTable(object value1, string sqlStrWei, object value2)
        {
            return SqlHelper.ExecuteDataTable(value1, sqlStrWei);
        }

        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        private object GetDbConnStr(string dbName)
        {
            // The lookup is left entirely to DbConnectionProvider.Resolve, and its result is
            // returned typed as object.
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
