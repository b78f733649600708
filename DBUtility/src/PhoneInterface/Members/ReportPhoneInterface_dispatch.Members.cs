/*
 * Declares three private ReportPhoneInterface helpers: CreateContext, and two GetCurrentCompanyID
 * overloads chosen at compile time by the dispatch report model passed. Each call throws the
 * exception NotInRepository.Rule builds from the member's name, and both overloads pass the same
 * name.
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
        private DbContext CreateContext(object value, object jXC)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.CreateContext");
        }

        private object GetCurrentCompanyID(GetDispatchPercentageByEmployee model)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetCurrentCompanyID");
        }

        private object GetCurrentCompanyID(GetDispatchGiveBackGoodsReportModel model)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetCurrentCompanyID");
        }
    }
}
