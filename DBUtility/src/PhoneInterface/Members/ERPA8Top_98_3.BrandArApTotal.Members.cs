/*
 * Adds GetDataPermission and GetTwoDataSqlEx to ERPA8Top_98_3; both throw what
 * NotInRepository.Rule builds from their qualified names, so no SQL text comes back to a caller.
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
        private string GetDataPermission(string companyCode, string v1, string v2, string userCode)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetDataPermission");
        }

        /// <summary>
        /// companyCode and v1 to v4 go unread.
        /// </summary>
        private string GetTwoDataSqlEx(string companyCode, string v1, string v2, string v3, string v4)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetTwoDataSqlEx");
        }
    }
}
