/*
 * Adds four private ERPA8Top_98_3 helpers: two GetSqlParam overloads, HasPriceRight and IsAdmin.
 * Each throws what NotInRepository.Rule builds from its qualified name, so no right check yields
 * true or false.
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
        private string GetSqlParam(PBSGetObject model, string v1, string v2, string v3, string v4, string v5)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetSqlParam");
        }

        /// <summary>
        /// This overload shares its name string with the one above, so the message does not tell
        /// the two apart.
        /// </summary>
        private string GetSqlParam(string appCode, string v1, string v2, string loginName)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetSqlParam");
        }

        private bool HasPriceRight(string appCode, string loginName)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.HasPriceRight");
        }

        private bool IsAdmin(string appCode, string loginName)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.IsAdmin");
        }
    }
}
