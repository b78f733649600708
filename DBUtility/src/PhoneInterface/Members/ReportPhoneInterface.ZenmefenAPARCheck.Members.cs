/*
 * Declares ReportPhoneInterface's private GetAPARTotalTable over a database, a date range and an
 * org id; every call throws the exception NotInRepository.Rule builds from its name.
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
        private DataTable GetAPARTotalTable(string dBName, string beginDate, string searchDate, string orgID, string v)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetAPARTotalTable");
        }
    }
}
