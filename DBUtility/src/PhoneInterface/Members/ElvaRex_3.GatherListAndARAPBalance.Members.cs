/*
 * Four ElvaRex_3 string helpers taking account-set names and ids: an IN-list builder, a version
 * lookup, a power filter and a WHERE builder. Each throws the exception NotInRepository.Rule
 * returns for its qualified name.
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
    partial class ElvaRex_3
    {
        private string GetIDInSqlStr(string v, string aTypeID)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetIDInSqlStr");
        }

        private string GetDBVersion(string dBName)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetDBVersion");
        }

        private string GetPowerSqlStr(string dBName)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetPowerSqlStr");
        }

        private string GetWhereString(string dBName, string v1, string v2, string state)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetWhereString");
        }
    }
}
