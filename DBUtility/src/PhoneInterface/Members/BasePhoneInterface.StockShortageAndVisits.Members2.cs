/*
 * Declares GetAuthOption on BasePhoneInterface, which takes a database name, two strings and a
 * login id and throws the exception NotInRepository.Rule builds.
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
        private string GetAuthOption(string dbName, string v1, string v2, string loginid)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetAuthOption");
        }
    }
}
