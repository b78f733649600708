/*
 * Declares three private ReportPhoneInterface methods that all take a database name and an order
 * string and return a DataTable; each throws the exception NotInRepository.Rule returns for its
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
        private DataTable Belrator_PriceType_BasicInfoData_FillSqlite_GetList(string dbName, string conPbuilderOrder)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.Belrator_PriceType_BasicInfoData_FillSqlite_GetList");
        }

        /// <summary>
        /// The three labels differ only in their last segment, so the exception message identifies
        /// which method was called.
        /// </summary>
        private DataTable Belrator_PriceType_BasicInfoData_FillSqlite_pBuilderOwnerDefDate(string dbName, string conPbuilderOrder)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.Belrator_PriceType_BasicInfoData_FillSqlite_pBuilderOwnerDefDate");
        }

        private DataTable Belrator_PriceType_BasicInfoData_FillSqlite_pBuilderBasicType(string dbName, string conPbuilderOrder)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.Belrator_PriceType_BasicInfoData_FillSqlite_pBuilderBasicType");
        }
    }
}
