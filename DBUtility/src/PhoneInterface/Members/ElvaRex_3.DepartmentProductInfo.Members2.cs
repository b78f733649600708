/*
 * Five private ElvaRex_3 SQL-text helpers for warehouse, inventory and stock, plus a string check.
 * Each throws the exception NotInRepository.Rule returns for its qualified name.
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
        private string GetWarehouseWhere(string loginUser, string v1, string v2, string v3, string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetWarehouseWhere");
        }

        private DataTable GetBillWarehouse()
        {
            throw NotInRepository.Rule("ElvaRex_3.GetBillWarehouse");
        }

        /// <summary>
        /// Because the throw comes first, the ref num argument keeps its incoming value when the
        /// exception leaves.
        /// </summary>
        private string GetInventory(string loginUser, string v1, string v2, ref int num, string v3, string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetInventory");
        }

        private string GetStock(string loginUser, string v1, string v2, string v3, string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetStock");
        }

        private string CheckStr(string content)
        {
            throw NotInRepository.Rule("ElvaRex_3.CheckStr");
        }
    }
}
