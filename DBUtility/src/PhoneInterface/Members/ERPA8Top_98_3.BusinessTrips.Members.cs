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
        private bool InRole(ERPA8Top_98_3 eRPA8Top_98_3, string dbName, string loginid)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.InRole");
        }

        /// <summary>The rows of <paramref name="v"/> on the connection <paramref name="value"/>, one page when <paramref name="m"/> asks for it, into <paramref name="dt"/>.</summary>
        private DataTable GetDataTableOut(object value, string v, DataTable dt, Dictionary<string, object> m)
        {
            return Ado.Fill(dt, Ado.Page(SqlHelper.ExecuteDataTable(value, v), m));
        }

        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        private object TldDb(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }

        private string GetSelectFirstValue(object value, string v1, string v2, string cmd)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetSelectFirstValue");
        }

        private string ERPGetStatus(LookBTypeNoteRootObject m)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.ERPGetStatus");
        }

        private DataTable GetDataTableOut(object value, string sqls, DataTable dt)
        {
            return SqlHelper.ExecuteDataTable(value, sqls, dt);
        }

        /// <summary>The connection string of the database <paramref name="database"/>.</summary>
        private object StartConnection(string database)
        {
            return DbConnectionProvider.Resolve(database);
        }
    }
}
