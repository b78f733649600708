/*
 * Adds three private BasePhoneInterface helpers. Two of them, keyed by a database name or a
 * receive code, throw the exception NotInRepository.Rule builds, while GetMyCommand creates a
 * DbHelperSQL.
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
    public abstract partial class BasePhoneInterface
    {
        private string GetSysSettingProperty(string dBName, object isuserAct)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetSysSettingProperty");
        }

        private string GetDBNameByReceiveCode(string receiveCode)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetDBNameByReceiveCode");
        }

        /// <summary>A helper bound to the account set <paramref name="dBname"/>.</summary>
        private static DbHelperSQL GetMyCommand(string dBname)
        {
            // Each call creates a new DbHelperSQL from the shared DbHelperSQL.connectionString and
            // the given name, and no instance is cached.
            return new DbHelperSQL(DbHelperSQL.connectionString, dBname);
        }
    }
}
