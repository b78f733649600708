/*
 * Every helper of this class throws, at call, the exception that NotInRepository.Rule returns for
 * the string "CommonCls." followed by the method's own name. No call here returns a value, reads
 * its arguments or touches a database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of CommonCls that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class CommonCls
    {
        /// <summary>
        /// The exception carries the same name as the overload at 582, so its text alone does not
        /// tell which overload was called.
        /// </summary>
        public static DataTable GetDataTableString(object value, string sql)
        {
            throw NotInRepository.Rule("CommonCls.GetDataTableString");
        }

        public static bool ExecSqlNoSelectGetBool(object value, string v)
        {
            throw NotInRepository.Rule("CommonCls.ExecSqlNoSelectGetBool");
        }

        public static string WhereAppendString(string userwhere, string v)
        {
            throw NotInRepository.Rule("CommonCls.WhereAppendString");
        }

        public static string GetTableWhere(string[] parms)
        {
            throw NotInRepository.Rule("CommonCls.GetTableWhere");
        }

        public static string GetDBA8JGBYUser(string v, object value)
        {
            throw NotInRepository.Rule("CommonCls.GetDBA8JGBYUser");
        }

        public static string GetSqlCountStr(string[] parms1)
        {
            throw NotInRepository.Rule("CommonCls.GetSqlCountStr");
        }

        public static string GetValueByObject(object v)
        {
            throw NotInRepository.Rule("CommonCls.GetValueByObject");
        }

        /// <summary>
        /// The parameter list takes no part in the result; it only decides that this overload is
        /// chosen.
        /// </summary>
        public static DataTable GetDataTableString(object value, string sql, List<SqlParameter> sqlParameters)
        {
            throw NotInRepository.Rule("CommonCls.GetDataTableString");
        }
    }
}
