/*
 * Two ElvaRex_3 helpers keyed by organisation number, a limit string and a database name, each
 * throw the exception NotInRepository.Rule returns for its qualified name.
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
        private string GetOrgLimit(string orgNo, string v, string pBizType)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetOrgLimit");
        }

        private string GetDataBaseName(string orgNo)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetDataBaseName");
        }
    }
}
