/*
 * Declares ReportPhoneInterface's private GetPTypeColligateWhere; calls inside this class with
 * these argument types reach it, and it throws the exception NotInRepository.Rule returns for its
 * qualified name.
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
        private string GetPTypeColligateWhere(object v, string loginName, string bType, string proName)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetPTypeColligateWhere");
        }
    }
}
