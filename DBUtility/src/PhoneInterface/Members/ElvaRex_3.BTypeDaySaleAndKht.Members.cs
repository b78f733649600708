/*
 * Four ElvaRex_3 helpers keyed by company code: three return strings and one fills two ref
 * strings. Each throws the exception NotInRepository.Rule returns for its qualified name.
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
    partial class ElvaRex_3
    {
        private string CheckIfPlatformY(string companyCode)
        {
            throw NotInRepository.Rule("ElvaRex_3.CheckIfPlatformY");
        }

        private string CheckIsHasQuotaSheet(string companyCode)
        {
            throw NotInRepository.Rule("ElvaRex_3.CheckIsHasQuotaSheet");
        }

        /// <summary>
        /// The throw comes before any assignment, so both ref strings keep the values the caller
        /// held when the exception leaves.
        /// </summary>
        private void CheckParameter(string companyCode, ref string strObjectFilterBacNo, ref string strNotHandleQuotaResCode)
        {
            throw NotInRepository.Rule("ElvaRex_3.CheckParameter");
        }

        private string GetHandleQuotaSheetNumberViewFilter(string companyCode, string sheetNumber)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetHandleQuotaSheetNumberViewFilter");
        }
    }
}
