/*
 * Declares three private DraleRa0 helpers: two return strings built from a where clause and a
 * database name, and one returns a table for a type id and a date range. Each call throws the
 * exception NotInRepository.Rule builds from its name.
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
    partial class DraleRa0
    {
        private string GetPublicStockCYSql(string strWhere)
        {
            throw NotInRepository.Rule("DraleRa0.GetPublicStockCYSql");
        }

        private string CreateSQLiteConnection(string dbName)
        {
            throw NotInRepository.Rule("DraleRa0.CreateSQLiteConnection");
        }

        private DataTable GetList(string dbName, string sTypeID, string beginDate, string endDate, string v)
        {
            throw NotInRepository.Rule("DraleRa0.GetList");
        }
    }
}
