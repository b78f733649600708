/*
 * Declares two private ReportPhoneInterface overloads of GetPayableSurplus, the longer adding
 * eTypeIDs; each throws the exception NotInRepository.Rule returns for a label.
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
    partial class ReportPhoneInterface
    {
        private DataTable GetPayableSurplus(string dbName, string starttime, string endtime, string bTypeIDs, string v, string eTypeIDs)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetPayableSurplus");
        }

        /// <summary>
        /// Both overloads pass the same label, so the message alone does not say which one was
        /// called.
        /// </summary>
        private DataTable GetPayableSurplus(string dbName, string starttime, string endtime, string bTypeIDs, string v)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetPayableSurplus");
        }
    }
}
