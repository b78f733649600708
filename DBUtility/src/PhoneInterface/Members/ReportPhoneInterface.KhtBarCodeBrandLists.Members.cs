/*
 * Declares a private ReportPhoneInterface bool method on a user code and a store id; it throws the
 * exception NotInRepository.Rule returns for its qualified name.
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
        private bool IsShopDispatch(string userCode, string storeID)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.IsShopDispatch");
        }
    }
}
