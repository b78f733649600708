/*
 * Adds GetPartFilter, GetTrackInSql and IsExitTab to ERPA8Top_98_3; each throws what
 * NotInRepository.Rule builds from its qualified name, so no filter, SQL or table check comes
 * back.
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
        private string GetPartFilter(string ktypeId, string v1, string v2, string v3)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetPartFilter");
        }

        /// <summary>
        /// The ERPA8Top_98_3 passed in, besides this instance, goes unread.
        /// </summary>
        private string GetTrackInSql(ERPA8Top_98_3 eRPA8Top_98_3, string databaseArea, string v1, string v2, string assemblyDescription)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetTrackInSql");
        }

        private bool IsExitTab(ERPA8Top_98_3 eRPA8Top_98_3, string databaseArea)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.IsExitTab");
        }
    }
}
