/*
 * Declares two private ReportPhoneInterface helpers, one returning a DataTable from four strings
 * and one taking a PrintARAP; both throw the exception NotInRepository.Rule returns for their
 * qualified names.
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
        private System.Data.DataTable GetEditionPrintData(string billId, string billTemplate, string billType, string v)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetEditionPrintData");
        }

        private object ConvertCloudARAPTotal(PrintARAP printArap)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.ConvertCloudARAPTotal");
        }
    }
}
