/*
 * Gives Belrator_BillIndex two factories bound to one database name, plus four SQL builders for a
 * Billndex model and for lists of BillPayList, BillMulBrandList and BillList. The builders throw
 * the exception NotInRepository.Rule builds under their class-qualified names.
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
    partial class Belrator_BillIndex
    {
        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        private static DbHelperSQL DBA(string dbName)
        {
            // Each call makes a new DbHelperSQL on the shared DbHelperSQL.connectionString, and
            // nothing is cached between calls.
            return new DbHelperSQL(DbHelperSQL.connectionString, dbName);
        }

        /// <summary>A context on the account set <paramref name="dbName"/>.</summary>
        private static DbContext GetDbContext(string dbName)
        {
            // The caller owns the returned DbContext and disposes it, as the using block in
            // GetDispatchUserBillIndex does with the same factory call.
            return DbFactory.CreateDbContext(DbFactory.ConnectionString, dbName);
        }

        private string BillindexSql(Billndex model)
        {
            throw NotInRepository.Rule("Belrator_BillIndex.BillindexSql");
        }

        private string BillPaySql(List<BillPayList> listBillPay)
        {
            throw NotInRepository.Rule("Belrator_BillIndex.BillPaySql");
        }

        private string BillMulBrandListSql(List<BillMulBrandList> listBillMulBrand)
        {
            throw NotInRepository.Rule("Belrator_BillIndex.BillMulBrandListSql");
        }

        /// <summary>
        /// This builder and the three above share one pattern: each takes one model or list and is
        /// declared to return SQL text, but throws.
        /// </summary>
        private string BillListSql(List<BillList> modelList)
        {
            throw NotInRepository.Rule("Belrator_BillIndex.BillListSql");
        }
    }
}
