/*
 * Adds GetKHTGetOrderOfBillBodySql, GetWhere and GetBeforeApArTotal to ERPA8Top_98_3; each throws
 * what NotInRepository.Rule builds from its qualified name, so none returns SQL text or a decimal.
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
        private string GetKHTGetOrderOfBillBodySql(string provinceID)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetKHTGetOrderOfBillBodySql");
        }

        private string GetWhere(string provinceID, string mMOrgID)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetWhere");
        }

        /// <summary>
        /// None of the four strings is read, and no total is computed, not even zero.
        /// </summary>
        private decimal GetBeforeApArTotal(string provinceID, string areaID, string opType, string temp)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetBeforeApArTotal");
        }
    }
}
