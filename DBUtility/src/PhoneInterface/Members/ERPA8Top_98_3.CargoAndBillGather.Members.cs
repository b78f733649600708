/*
 * Adds FormatDateTime and two ConvertModelToSqlPro overloads to ERPA8Top_98_3; each throws what
 * NotInRepository.Rule builds from its qualified name.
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
        private string FormatDateTime(DateTime dateTime)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.FormatDateTime");
        }

        private object ConvertModelToSqlPro(GetCargoPTypeReportObject back, string[, ] strings)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.ConvertModelToSqlPro");
        }

        /// <summary>
        /// This overload uses the same name string as the one above, so the message alone does not
        /// show which model was passed.
        /// </summary>
        private object ConvertModelToSqlPro(GetBTypeWaitBillGatherListModel model, string[, ] strings)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.ConvertModelToSqlPro");
        }
    }
}
