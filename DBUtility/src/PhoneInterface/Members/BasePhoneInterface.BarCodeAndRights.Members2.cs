/*
 * Declares two private GetSqlExecuteScalar overloads on BasePhoneInterface; both throw the
 * exception NotInRepository.Rule builds under the same method name.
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
        /// <summary>
        /// A call whose second argument is statically a string picks the other overload, and this
        /// one takes every other type.
        /// </summary>
        private string GetSqlExecuteScalar(string dbName, object sELECT_PARA3)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetSqlExecuteScalar");
        }

        private string GetSqlExecuteScalar(string dbName, string str3)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetSqlExecuteScalar");
        }
    }
}
