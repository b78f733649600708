/*
 * Adds GetTotalSql and GetConditionSql as private string members of ElvaRex_3. Their bodies pass
 * their qualified names to NotInRepository.Rule and throw the result, so neither returns a string.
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
        private string GetTotalSql(string dbName, string v1, string v2, string loginid)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetTotalSql");
        }

        private string GetConditionSql(string v, string stypeid)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetConditionSql");
        }
    }
}
