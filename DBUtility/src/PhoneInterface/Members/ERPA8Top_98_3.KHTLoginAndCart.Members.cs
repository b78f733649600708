/*
 * Adds eight private ERPA8Top_98_3 helpers, each taking a phoneIMEI string. They share no state,
 * and each throws what NotInRepository.Rule builds from its qualified name, so any caller stops at
 * the call.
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
        private string GetOwnerIIDByUser(string phoneIMEI, string userID)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetOwnerIIDByUser");
        }

        private string GetBTypeRightWhere(string phoneIMEI)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetBTypeRightWhere");
        }

        private string GetGroupRightByUser(string phoneIMEI, string v1, string v2, string userID)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetGroupRightByUser");
        }

        /// <summary>
        /// Reads none of its eleven strings; its name string matches the other GetReportSql
        /// overload, so the message cannot tell the two apart.
        /// </summary>
        private string GetReportSql(string v, string phoneIMEI, string strWhere, string strBillWhere, string strSelect, string strPInfoFields, string strJoinPInfo, string strJoinTemp, string strJoinVIPPerson, string strJoinSizeGroup, string strJoinType)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetReportSql");
        }

        private string Default_106_1(string phoneIMEI)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.Default_106_1");
        }

        private string Get_104_19_SetInfo(string phoneIMEI)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.Get_104_19_SetInfo");
        }

        /// <summary>
        /// Throws before writing either ref argument, so pCode and isDirtyData keep the caller's
        /// values when the exception propagates.
        /// </summary>
        private void CheckDirtyPinfo(string phoneIMEI, ref string pCode, ref string isDirtyData)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.CheckDirtyPinfo");
        }

        private string GetSizeGroupIID(string phoneIMEI, string linkIID)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetSizeGroupIID");
        }
    }
}
