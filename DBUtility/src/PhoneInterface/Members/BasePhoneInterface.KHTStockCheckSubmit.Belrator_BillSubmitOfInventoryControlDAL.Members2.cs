/*
 * Adds three internal checks to Belrator_BillSubmitOfInventoryControlDAL, each taking a database
 * name; every one throws the exception NotInRepository.Rule builds under its class-qualified name.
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
    partial class Belrator_BillSubmitOfInventoryControlDAL
    {
        internal bool IsCheckStock(string dBname, string v)
        {
            throw NotInRepository.Rule("Belrator_BillSubmitOfInventoryControlDAL.IsCheckStock");
        }

        internal bool IsMonitorDeduceStockData(string dBname)
        {
            throw NotInRepository.Rule("Belrator_BillSubmitOfInventoryControlDAL.IsMonitorDeduceStockData");
        }

        /// <summary>
        /// qty is passed by ref but keeps the caller's value, because the throw comes before any
        /// write.
        /// </summary>
        internal bool ResetTabPTypeBoxVauleByStockType(string dBname, string kTypeID, string v1, string v2, string v3, ref float qty, string v4, string v5, string v6)
        {
            throw NotInRepository.Rule("Belrator_BillSubmitOfInventoryControlDAL.ResetTabPTypeBoxVauleByStockType");
        }
    }
}
