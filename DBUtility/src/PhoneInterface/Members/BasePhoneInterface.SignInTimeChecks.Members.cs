/*
 * Declares MakeSQL, which takes a where clause and two string arrays and throws the exception
 * NotInRepository.Rule builds from its qualified name.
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
        private string MakeSQL(string wheresql, string[] pariStr, string[] pariValue)
        {
            throw NotInRepository.Rule("BasePhoneInterface.MakeSQL");
        }
    }
}
