/*
 * Adds GetReportSql and GetReportSqlWhere to ERPA8Top_98_3; each throws what NotInRepository.Rule
 * builds from its qualified name, leaving dtShopCode and parm untouched.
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
        /// <summary>
        /// Its name string matches the other GetReportSql overload of this class, so the message
        /// does not show which one ran.
        /// </summary>
        private string GetReportSql(string v, string shopCode, DataTable dtShopCode, Dictionary<string, object> parm)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetReportSql");
        }

        private object GetReportSqlWhere(string warnType, string warnMin, string warnMax, int reportType, string source, string type)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetReportSqlWhere");
        }
    }
}
