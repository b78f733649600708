/*
 * Adds a public IsAdmin to PublicClassInfo, which takes a database name and a user code and throws
 * the exception NotInRepository.Rule builds.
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
using DBUtility.PhoneInterface;

namespace DBUtility
{
    public partial class PublicClassInfo
    {
        public bool IsAdmin(string dbName, string userCode)
        {
            throw NotInRepository.Rule("PublicClassInfo.IsAdmin");
        }
    }
}
