/*
 * Adds GetYearWhere and ERPA8GetParametersForStatement to ERPA8Top_98_3; each throws what
 * NotInRepository.Rule builds from its qualified name and reads none of its arguments.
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
        private string GetYearWhere(string userid, string v1, string v2, string dataAreaId)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetYearWhere");
        }

        /// <summary>
        /// datainfoid is not read, so an empty id fails the same way as any other.
        /// </summary>
        private string ERPA8GetParametersForStatement(string v, string datainfoid)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.ERPA8GetParametersForStatement");
        }
    }
}
