/*
 * GetCurSVersionNum takes an account-set name, and every call throws the exception
 * NotInRepository.Rule returns, so no version value is produced.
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
    partial class ERPV3DravoZo_99_0
    {
        private object GetCurSVersionNum(string dbName)
        {
            throw NotInRepository.Rule("ERPV3DravoZo_99_0.GetCurSVersionNum");
        }
    }
}
