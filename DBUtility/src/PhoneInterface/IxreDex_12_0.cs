/*
 * Copies basic reference data from a named source database into a SQLite database, one table at a
 * time, as a full refresh. The method reads each data set through a P_ query method and hands the
 * DataTable to InsertDataTableToSqlite, along with a target table name from StringResources and
 * the SQLite connection string. The ArrayList TN lists which optional target tables the caller
 * wants. Tables not guarded by a TN check are loaded whenever the type id matches and no earlier
 * insert failed. The first insert reported as failed ends the run, so later tables are not
 * written.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public Dictionary<string, object> insertPtype = new Dictionary<string, object>();
        public Dictionary<string, object> insertVipCard = new Dictionary<string, object>();

        public IxreDex_12_0()
        {

        }

        /// <summary>
        /// 更新SQLite基本信息(全量)
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            // A null TN is replaced by an empty list so the Contains checks below work; with an
            // empty list every optional table and the early row-version exit are skipped.
            if (TN == null)
            {
                TN = new ArrayList();
            }

            // Holds the result of the latest insert; each step overwrites it.
            bool boolcx = false;

            // When TN asks for this key and P_Poster_RowVersion returns true for the database,
            // type id and xiwamaxnumber, the method returns the success comparison at once without
            // loading any table.
            if (TN.Contains(StringResources.GetString(4242978)))
            {
                if (P_Poster_RowVersion(DbName, typeid, xiwamaxnumber))
                {
                    return CTools.nullToInt(1) == 1;
                }
            }

            // Only this type id triggers the load; any other value skips straight to the final
            // return at the end.
            if (CTools.nullToString(typeid).Equals(StringResources.GetString(114708)))
            {
                // Batch counter passed to P_Vipgo as its third argument; starts at 0.
                int update_i = 0;
                // Keeps the batch loop below running until an empty batch is read.
                bool cxn = true;
                // Reused by every step; each query result replaces the previous table.
                DataTable up_DataTable = new DataTable();
                if (TN.Contains(StringResources.GetString(4243000)))
                {
                    up_DataTable = P_TPP_DevelopInfo(DbName, null);
                    boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243000), connectstr);
                    // The bool result is passed through nullToInt and compared with 0. A failed
                    // insert returns the failure comparison at once, so the remaining tables are
                    // not written. The same pattern follows most later inserts.
                    if (CTools.nullToInt(boolcx).Equals(0))
                    {
                        return CTools.nullToInt(0) == 1;
                    }
                }

                up_DataTable = P_Ptype_All_new(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4242985), connectstr);

                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }


                up_DataTable = P_Wareprice_All_New(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243011), connectstr);

                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                // Optional second target for price data, filled from the same P_Wareprice_All_New
                // query as the table above when TN names it.
                if (TN.Contains(StringResources.GetString(4243035)))
                {
                    up_DataTable = P_Wareprice_All_New(DbName, null);
                    boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243035), connectstr);
                    if (CTools.nullToInt(boolcx).Equals(0))
                    {
                        return CTools.nullToInt(0) == 1;
                    }
                }

                // Reads P_Vipgo in batches, inserting each non-empty result into the same target
                // table and raising the counter after each successful insert. For example, if the
                // first three calls return rows and the fourth returns none, three batches are
                // inserted and the loop ends. A failed insert leaves the whole method.
                while(cxn)
                {
                   up_DataTable = P_Vipgo(DbName, null, update_i);
                   // A null result counts as empty through the ?? fallback, which also ends the
                   // loop.
                   if (CTools.checkDataTableHasData_Cou(up_DataTable ?? new DataTable()) > 0)
                   {
                       boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243046), connectstr);
                       if (CTools.nullToInt(boolcx).Equals(0))
                       {
                           return CTools.nullToInt(0) == 1;
                       }
                       else
                       {
                           update_i = update_i + CTools.nullToInt(1);
                       }
                   }
                   else 
                   {
                       // Ends the loop and resets the batch counter once a batch comes back empty.
                       cxn = CTools.nullToInt(0).Equals(1);
                       update_i = CTools.nullToInt(0);
                   }
                }

                // Optional store table, loaded only when TN names it.
                if (TN.Contains(StringResources.GetString(4243351)))
                {
                    up_DataTable = P_Store_whid(DbName, null);

                    boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243351), connectstr);
                    if (CTools.nullToInt(boolcx).Equals(0))
                    {
                        return CTools.nullToInt(0) == 1;
                    }
                }

                // From here on, each table is loaded whenever the type id matched and nothing
                // failed before, except those guarded by a TN check.
                up_DataTable = P_TPP_Price_All(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(358758), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                up_DataTable = P_TPP_YHQType(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243401), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                up_DataTable = P_TPP_YHQTypeA(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(139545), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                up_DataTable = P_TPP_IDInfo(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(139556), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                up_DataTable = P_MPP_RecordMainBalance(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243418), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                up_DataTable = P_Ptype(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243441), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                up_DataTable = P_Guidef(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243482), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                // Optional tables whose queries also take EditionName, each loaded only when TN
                // names it.
                if (TN.Contains(StringResources.GetString(4243065)))
                {
                    up_DataTable = P_beauty_Create_YHQ(DbName, null, EditionName);
                    boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243065), connectstr);
                    if (CTools.nullToInt(boolcx).Equals(0))
                    {
                        return CTools.nullToInt(0) == 1;
                    }
                }

                if (TN.Contains(StringResources.GetString(4243094)))
                {
                    up_DataTable = P_Toll_List(DbName, null, EditionName);
                    boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243094), connectstr);
                }

                up_DataTable = P_2014_PecardPrice(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(7918540), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                up_DataTable = P_getUseCourse(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(7918553), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                up_DataTable = P_Sti_FlowSendInA(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243534), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }

                up_DataTable = P_GetGN(DbName, null);
                boolcx = InsertDataTableToSqlite(up_DataTable, StringResources.GetString(4243135), connectstr);
                if (CTools.nullToInt(boolcx).Equals(0))
                {
                    return CTools.nullToInt(0) == 1;
                }



            }

            // Reached after all loads succeeded, or directly when the type id did not match; both
            // cases return the same success comparison.
            return CTools.nullToInt(1) == 1;
        }
    }
}
