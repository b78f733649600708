/*
 * WhereSql takes a company code, two strings and an operator id, and every call throws the
 * exception NotInRepository.Rule returns for its qualified name.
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
        private string WhereSql(string companyCode, string v1, string v2, string operatorID)
        {
            throw NotInRepository.Rule("ElvaRex_3.WhereSql");
        }
    }
}
