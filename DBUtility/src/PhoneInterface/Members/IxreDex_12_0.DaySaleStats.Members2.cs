/*
 * Adds five private string members to IxreDex_12_0. Four of them take a bill date, and
 * RevIsNotNull takes a bTypeId instead. Every body throws the result of NotInRepository.Rule
 * called with that member's qualified name, so none of them returns text.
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
    partial class IxreDex_12_0
    {
        private string RevIsNotNull(string bTypeId)
        {
            throw NotInRepository.Rule("IxreDex_12_0.RevIsNotNull");
        }

        private string GetDefaultDateRange(string billDate, string userId)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetDefaultDateRange");
        }

        private string GetBTypeIsVIPDaySPQty(string billDate)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetBTypeIsVIPDaySPQty");
        }

        private string GetBTypeIsVIPDaySaleList(string billDate, string v1, string v2, string userId)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetBTypeIsVIPDaySaleList");
        }

        /// <summary>
        /// Of its eleven string arguments, only v comes before billDate. After billDate come two
        /// strMat values and then seven strPart values, in that order. The throw below reads none
        /// of them.
        /// </summary>
        private string GetStatSql(string v, string billDate, string strMat1, string strMat2, string strPart1, string strPart2, string strPart3, string strPart4, string strPart5, string strPart6, string strPart7)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetStatSql");
        }
    }
}
