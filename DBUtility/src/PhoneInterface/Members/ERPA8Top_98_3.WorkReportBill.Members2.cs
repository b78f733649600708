/*
 * DBMGetComName takes an account-set name, and every call throws the exception
 * NotInRepository.Rule returns for its qualified name, so it never returns a name.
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
        private string DBMGetComName(string dbName)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.DBMGetComName");
        }
    }
}
