/*
 * Declares two private ReportPhoneInterface overloads of JoinSqlTemplate, the three-argument one
 * adding ptypeId; both throw the exception NotInRepository.Rule returns.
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
        private string JoinSqlTemplate(string where, string v, string ptypeId)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.JoinSqlTemplate");
        }

        /// <summary>
        /// Both overloads pass one label, so the message does not tell them apart.
        /// </summary>
        private string JoinSqlTemplate(string where, string v)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.JoinSqlTemplate");
        }
    }
}
