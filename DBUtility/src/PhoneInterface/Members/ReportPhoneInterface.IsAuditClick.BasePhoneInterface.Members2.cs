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
    public abstract partial class BasePhoneInterface
    {
        /// <summary>The rows of <paramref name="str1"/> in the account set <paramref name="dbName"/>.</summary>
        protected static DataTable DBQuery(string dbName, string str1)
        {
            return DbHelperSQL.Query(DbConnectionProvider.Resolve(dbName), str1);
        }
    }
}
