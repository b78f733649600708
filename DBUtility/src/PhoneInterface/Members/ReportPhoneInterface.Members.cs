/*
 * Declares one private ReportPhoneInterface method that also takes a ReportPhoneInterface
 * instance, a database name, an order string and an int; it throws the exception
 * NotInRepository.Rule returns for its qualified name.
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
        private DataTable Him_GetToTableHe_PriceType(ReportPhoneInterface reportPhoneInterface, string dbName, string conPbuilderOrder, int xiwamax)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.Him_GetToTableHe_PriceType");
        }
    }
}
