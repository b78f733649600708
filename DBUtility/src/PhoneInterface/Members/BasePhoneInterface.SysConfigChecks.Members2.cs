/*
 * Declares two private GetTable overloads on BasePhoneInterface, one with two object parameters
 * and one with five strings; both throw the exception NotInRepository.Rule builds.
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
        /// Two string arguments bind here as well, since there is no two-string overload.
        /// </summary>
        private DataTable GetTable(object acquisitionSys, object v)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetTable");
        }

        private DataTable GetTable(string dbName, string tablename, string v1, string columns, string v2)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetTable");
        }
    }
}
