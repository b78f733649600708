/*
 * Four private helpers of ERPA8Top_99_0 keyed by account set: a bool update, a DataTable read and
 * two string builders. Each throws the exception NotInRepository.Rule returns for its qualified
 * name, so none of them returns to its caller.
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
    partial class ERPA8Top_99_0
    {
        /// <summary>
        /// Because the throw comes first, callers get neither true nor false from this method.
        /// </summary>
        private bool Update_BasicInfo_obtainvenditionprice(string dbName, string typeid, string xiwamaxnumber)
        {
            throw NotInRepository.Rule("ERPA8Top_99_0.Update_BasicInfo_obtainvenditionprice");
        }

        private DataTable GetBTypeData(string dbName, string empty)
        {
            throw NotInRepository.Rule("ERPA8Top_99_0.GetBTypeData");
        }

        private string myczb_companycarry(string dbName)
        {
            throw NotInRepository.Rule("ERPA8Top_99_0.myczb_companycarry");
        }

        private string SqlWhereAppendNotStation(string dbName, string v1, string v2, string sid)
        {
            throw NotInRepository.Rule("ERPA8Top_99_0.SqlWhereAppendNotStation");
        }
    }
}
