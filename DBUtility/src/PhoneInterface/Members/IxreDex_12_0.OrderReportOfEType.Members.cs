/*
 * Adds GetSortSql to IxreDex_12_0, returning a DbHelperSQL for a SortType_12_0 and an employee ID.
 * Its body throws what NotInRepository.Rule returns for its name.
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
        private DbHelperSQL GetSortSql(SortType_12_0 sortType_12_0, string empID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetSortSql");
        }
    }
}
