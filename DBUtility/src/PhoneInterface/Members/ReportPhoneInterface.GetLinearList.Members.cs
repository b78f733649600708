/*
 * Declares ReportPhoneInterface's private GetChildId, taking a database name, two strings and a
 * user id; every call throws the exception NotInRepository.Rule returns for its qualified name.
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
        private string GetChildId(string dbName, string v1, string v2, string userId)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetChildId");
        }
    }
}
