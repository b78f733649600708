/*
 * Adds two private string members, GetCondition and FOS, to ElvaRex_3. Each body passes its
 * qualified name to NotInRepository.Rule and throws whatever that returns, so any call ends in
 * that exception.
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
        private string GetCondition(string v, string fromMarketerCode)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetCondition");
        }

        private string FOS(string areaCode, string v1, string v2, string ysnum)
        {
            throw NotInRepository.Rule("ElvaRex_3.FOS");
        }
    }
}
