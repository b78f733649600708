/*
 * Adds ExecuteTransactDataTable to IxreDex_12_0. It takes a DbContext, a string, two values, a
 * nullable int and a CommandType, and throws what NotInRepository.Rule returns for its qualified
 * name.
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
        private DataTable ExecuteTransactDataTable(DbContext standardDbContext, string v, object value1, object value2, int? oID, CommandType text)
        {
            throw NotInRepository.Rule("IxreDex_12_0.ExecuteTransactDataTable");
        }
    }
}
