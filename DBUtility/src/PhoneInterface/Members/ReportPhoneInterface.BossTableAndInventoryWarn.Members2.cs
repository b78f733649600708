/*
 * Adds a public ConnectionString property and one private helper to ReportPhoneInterface; the
 * helper throws on every call.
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
        /// <summary>
        /// Only this class can assign it; until then it reads null.
        /// </summary>
        public string ConnectionString { get; private set; }

        private object GetRightShopWhere(string v, string rightShopID)
        {
            throw NotInRepository.Rule("ReportPhoneInterface.GetRightShopWhere");
        }
    }
}
