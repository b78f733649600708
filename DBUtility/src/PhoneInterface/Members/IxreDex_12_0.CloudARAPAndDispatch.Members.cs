/*
 * Adds GetPreBalance to IxreDex_12_0, declared to return a DataTable from a login ID, client name,
 * client code and one more string. It throws what NotInRepository.Rule returns instead.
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
        private DataTable GetPreBalance(string userLoginId, string clientName, string clientCode, string v)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetPreBalance");
        }
    }
}
