/*
 * Internal helpers on BasePhoneInterface: two GetDataTableByPage overloads with ref count and page
 * arguments, plus GetSKUDBName. Each throws the exception NotInRepository.Rule returns for its
 * qualified name.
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
    public abstract partial class BasePhoneInterface
    {
        internal DataTable GetDataTableByPage(object value, string sqlstring, DataTable dtResult, ref int count, int pageSize, int pageIndex)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetDataTableByPage");
        }

        internal object GetSKUDBName(string dbName)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetSKUDBName");
        }

        /// <summary>
        /// The overloads differ only in the third parameter, so a DataTable argument binds to the
        /// earlier overload because it is more specific. The throw comes before any write, so count
        /// keeps the caller's value.
        /// </summary>
        internal DataTable GetDataTableByPage(object value1, string v, object value2, ref int count, int pageSize, int pageIndex)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetDataTableByPage");
        }
    }
}
