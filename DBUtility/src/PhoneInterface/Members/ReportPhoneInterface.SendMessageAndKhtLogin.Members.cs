/*
 * Declares two private ReportPhoneInterface helpers taking a dBKey, one returning a DataTable for
 * a SQL string and one returning object for a user id; both throw the exception
 * NotInRepository.Rule returns for their names.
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
        private DataTable GetDispatchInfoTable(string dispatchSql, string dBKey)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetDispatchInfoTable");
        }

        private object GetUserMobileByUserID(string userID, string dBKey)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetUserMobileByUserID");
        }
    }
}
