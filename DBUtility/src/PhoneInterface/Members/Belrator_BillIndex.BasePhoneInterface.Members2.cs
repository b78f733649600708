/*
 * Declares an internal GetIsExistsOpeningAccounts on BasePhoneInterface, which takes database,
 * type, edition, bill type and bill id and throws the exception NotInRepository.Rule builds.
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
        internal string GetIsExistsOpeningAccounts(string dbName, string sTypeID, string editionName, string billType, string billID)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetIsExistsOpeningAccounts");
        }
    }
}
