/*
 * Two ElvaRex_3 string builders keyed by GUID strings. EnumerateD takes four strings and
 * BuildDaySaleSql takes eleven. Each throws the exception NotInRepository.Rule returns for its
 * qualified name.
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
        private string EnumerateD(string base_Guid, string v1, string v2, string base_UserGuid)
        {
            throw NotInRepository.Rule("ElvaRex_3.EnumerateD");
        }

        private string BuildDaySaleSql(string v, string base_Guid, string text, string text2, string text4, string text5, string text6, string text7, string text8, string text9, string text10)
        {
            throw NotInRepository.Rule("ElvaRex_3.BuildDaySaleSql");
        }
    }
}
