/*
 * Adds three private string members to IxreDex_12_0: GetToDate takes a database name, two strings
 * and a login ID; GetStockTypeTopid takes two strings; and BuildPostData takes a string array.
 * Each throws the result of NotInRepository.Rule for its qualified name.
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
    partial class IxreDex_12_0
    {
        private string GetToDate(string dbName, string v1, string v2, string loginid)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetToDate");
        }

        private string GetStockTypeTopid(string v, string kTypeID_)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetStockTypeTopid");
        }

        private string BuildPostData(string[] cmd)
        {
            throw NotInRepository.Rule("IxreDex_12_0.BuildPostData");
        }
    }
}
