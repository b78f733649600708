/*
 * Declares twenty private members of IxreDex_12_0. Eighteen of them return a DataTable and take a
 * database name and an object value; three of these also take one more argument.
 * P_Poster_RowVersion and InsertDataTableToSqlite return bool instead. Every body hands its
 * qualified name, in the form "IxreDex_12_0." plus the member name, to NotInRepository.Rule and
 * throws what comes back. So a caller never receives a table or a flag from this group, and must
 * expect an exception from any of them.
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
        /// <summary>
        /// Its bool result never reaches a caller, because the one statement in the body throws. It
        /// takes a database name, typeid and xiwamaxnumber.
        /// </summary>
        private bool P_Poster_RowVersion(string dbName, string typeid, string xiwamaxnumber)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_Poster_RowVersion");
        }

        private DataTable P_TPP_DevelopInfo(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_TPP_DevelopInfo");
        }

        /// <summary>
        /// Unlike its neighbours, this member takes no database name: it takes a DataTable, a
        /// string and a connection string. It throws before touching any of them.
        /// </summary>
        private bool InsertDataTableToSqlite(DataTable up_DataTable, string v, string connectstr)
        {
            throw NotInRepository.Rule("IxreDex_12_0.InsertDataTableToSqlite");
        }

        private DataTable P_Ptype_All_new(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_Ptype_All_new");
        }

        private DataTable P_Wareprice_All_New(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_Wareprice_All_New");
        }

        /// <summary>
        /// update_i is the only numeric argument in this group. Like the other members, the body
        /// throws without reading it.
        /// </summary>
        private DataTable P_Vipgo(string dbName, object value, int update_i)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_Vipgo");
        }

        private DataTable P_Store_whid(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_Store_whid");
        }

        private DataTable P_TPP_Price_All(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_TPP_Price_All");
        }

        private DataTable P_TPP_YHQType(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_TPP_YHQType");
        }

        private DataTable P_TPP_YHQTypeA(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_TPP_YHQTypeA");
        }

        private DataTable P_TPP_IDInfo(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_TPP_IDInfo");
        }

        private DataTable P_MPP_RecordMainBalance(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_MPP_RecordMainBalance");
        }

        private DataTable P_Ptype(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_Ptype");
        }

        private DataTable P_Guidef(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_Guidef");
        }

        /// <summary>
        /// P_beauty_Create_YHQ and P_Toll_List are the only members here that also take an edition
        /// name. Neither reads it before the throw.
        /// </summary>
        private DataTable P_beauty_Create_YHQ(string dbName, object value, string editionName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_beauty_Create_YHQ");
        }

        private DataTable P_Toll_List(string dbName, object value, string editionName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_Toll_List");
        }

        private DataTable P_2014_PecardPrice(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_2014_PecardPrice");
        }

        private DataTable P_getUseCourse(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_getUseCourse");
        }

        private DataTable P_Sti_FlowSendInA(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_Sti_FlowSendInA");
        }

        private DataTable P_GetGN(string dbName, object value)
        {
            throw NotInRepository.Rule("IxreDex_12_0.P_GetGN");
        }
    }
}
