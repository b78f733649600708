/*
 * Declares six private ReportPhoneInterface helpers, three returning bool and three returning
 * string; each throws the exception NotInRepository.Rule returns for its qualified name, so a
 * caller branching on a bool result reaches neither branch.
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
        private string GetExSql(string v, string exSql)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetExSql");
        }

        private bool IsAreaSubStockID(string dbName, string sTypeID)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.IsAreaSubStockID");
        }

        private bool openAreaSelectIDFun(string dbName, string sTypeID)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.openAreaSelectIDFun");
        }

        private string GetSysSelectScroll(string dbName, string v1, string v2, string sTypeID)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetSysSelectScroll");
        }

        private bool IsCompanyFilter(string dbName)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.IsCompanyFilter");
        }

        /// <summary>
        /// Info takes an object, a string and an int; none is examined, so a null value throws the
        /// same exception.
        /// </summary>
        private string Info(object value, string v1, int v2)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.Info");
        }
    }
}
