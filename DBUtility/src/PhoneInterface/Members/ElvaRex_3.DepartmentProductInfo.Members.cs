/*
 * Six private ElvaRex_3 helpers keyed mostly by account-set name: four bool checks, an SKU
 * database name and an int parse of a string. Each throws the exception NotInRepository.Rule
 * returns for its qualified name.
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
        private bool WebConfigOrderIsApplyClient(string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.WebConfigOrderIsApplyClient");
        }

        /// <summary>
        /// This is a private string-returning GetSKUDBName on ElvaRex_3, separate from
        /// BasePhoneInterface's internal one that returns object.
        /// </summary>
        private string GetSKUDBName(string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetSKUDBName");
        }

        private bool MultiProperty(string loginUser, string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.MultiProperty");
        }

        private bool GetWebConfigOrderIsApplyClient(string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetWebConfigOrderIsApplyClient");
        }

        /// <summary>
        /// No number is ever produced from dtExe, for any input, because the throw precedes it.
        /// </summary>
        private int CheckNum(string dtExe)
        {
            throw NotInRepository.Rule("ElvaRex_3.CheckNum");
        }

        private bool IsAutoInPut(string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.IsAutoInPut");
        }
    }
}
