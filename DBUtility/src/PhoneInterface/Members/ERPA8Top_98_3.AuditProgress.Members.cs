/*
 * Adds two private ERPA8Top_98_3 helpers that share no state; both throw what NotInRepository.Rule
 * builds from the member's qualified name, so any caller stops at that call.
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
        private object GetUserRightWhere(string dbname, string v1, string v2, string userid)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetUserRightWhere");
        }

        /// <summary>
        /// dbname and v go unread.
        /// </summary>
        private string GetSysParameter(string dbname, string v)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetSysParameter");
        }
    }
}
