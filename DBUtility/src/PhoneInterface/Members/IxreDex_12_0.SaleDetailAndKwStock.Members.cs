/*
 * Adds seven private members to IxreDex_12_0. Three return strings, three return object, and
 * ExecSql returns a DataTable from a single string. Each one throws the value NotInRepository.Rule
 * returns for its qualified name, so no call yields a result.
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
        private string GetMasterType(string ktypeID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetMasterType");
        }

        private string GetReportColumnHeader(string reportID, string fieldID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetReportColumnHeader");
        }

        private string GetReportColumName(string tableWhere, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetReportColumName");
        }

        private object GetPTypeList(object v)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetPTypeList");
        }

        private object GetStypeID(string sTypeID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetStypeID");
        }

        /// <summary>
        /// This takes the whole GetSaleDetailReportRootObject m, the only model parameter among
        /// these members. The throw leaves it unread.
        /// </summary>
        private object GetSaleDetailInitWhereSql(GetSaleDetailReportRootObject m)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetSaleDetailInitWhereSql");
        }

        private DataTable ExecSql(string v)
        {
            throw NotInRepository.Rule("IxreDex_12_0.ExecSql");
        }
    }
}
