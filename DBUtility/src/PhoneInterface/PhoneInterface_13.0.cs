/*
 * Fills the local SQLite store with basic data and reads active group promotions from SQL Server,
 * adding steps on top of the 12.9 layer it extends. Before the inherited fill runs, PRestriction
 * is checked, and for the HmVIP edition type the custom-edition and product tables are
 * bulk-inserted into SQLite. The two promotion queries return the keys of group promotions whose
 * date range covers the current server time. The product upload conversion gains a Picture column
 * before delegating to the base conversion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DBUtility;
using log4net;
using Model.JsonClass;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 会员消费版（进销存）
    /// </summary>
    internal partial class IxreDex_13_0 : IxreDex_12_9
    {
        public IxreDex_13_0()
        {
        }

        /// <summary>
        /// 基础资料 带销售价
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="connectstr"></param>
        /// <param name="xiwamaxnumber"></param>
        /// <param name="TN">自动生成下载的所有表</param>
        /// <param name="typeid">4计算机版 2进销存版</param>
        /// <returns></returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            // When no table list is passed, the full download list from CreateDownTbAll is used,
            // so every table step below runs.
            if (TN == null)
            {
                TN = homeExpress.CreateTable().CreateDownTbAll();
            }
            bool IsSuccess = true;
            // A false result from PRestriction aborts the whole fill before any table is written
            // by this method.
            if (TN.IndexOf(table.PRestriction()) >= 0)
            {
                if (!PRestriction(DbName, typeid, xiwamaxnumber))
                {
                    return false;
                }
            }

            // Only the HmVIP edition type, compared as its integer text, gets the two extra
            // tables; other types go straight to the base fill.
            if (typeid.Equals(((int)DKEdition.HHITYPE.HmVIP).ToString()))
            {
                // This initial table is replaced by the query result in each branch before it is
                // inserted.
                System.Data.DataTable allowTable = basicData.CreateTableRestraint();
                if (TN.IndexOf(table.tb_PTypeEditionCustom()) >= 0)
                {
                    // A failed insert of the custom-edition table returns false, so neither
                    // tb_PType nor the base fill runs.
                    allowTable = tb_PTypeEditionCustom(DbName, null, EditionName);
                    IsSuccess = homeExpress.SqliteBulkInsert(allowTable, table.tb_PTypeEditionCustom(), connectstr);
                    if (!IsSuccess)
                    {
                        return false;
                    }
                }
                if (TN.IndexOf(table.tb_PType()) >= 0)
                {
                    allowTable = tb_PType(DbName, null, EditionName);
                    // A failed tb_PType insert stops here, before the base fill runs.
                    IsSuccess = homeExpress.SqliteBulkInsert(allowTable, table.tb_PType(), connectstr);
                    if (!IsSuccess)
                    {
                        return false;
                    }
                }
            }
            // Reached only when every step above succeeded; the base fill gets the same TN list.
            return base.Belrator_PriceType_BasicInfoData_FillSqlite(DbName, connectstr, typeid, EditionName, xiwamaxnumber, TN);
        }

        /// <summary>
        /// 集团版促销表，商品促销和商品促销明细
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public DataTable GetGroupSalePTypeCYList(string DbName, string strWhere, string EditionName)
        {
            string strsql = string.Empty;
            // A promotion counts as active when FlagDel is null or 0 and getdate() lies between
            // MinDate and MaxDate inclusive.
            strsql = @"Select Distinct PK_ID From tb_GroupSalePType Where (FlagDel is Null Or FlagDel = 0) And getdate() >= MinDate And getdate() <= MaxDate";
            // The target database is addressed by appending DbName to the system connection path;
            // only the first result table is returned.
            return homeSqlserver.SqlHelper.ExecuteDataset(SqlHelper.Helps.GetConnsysPath() + DbName, strsql).Tables[0];
        }

        /// <summary>
        /// 集团版促销表，商品促销和商品促销明细 --明细
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public DataTable GetGroupSalePTypeDetailCYList(string DbName, string strWhere, string EditionName)
        {
            string strsql = string.Empty;
            // Detail rows pass when FlagDel is null or anything but 1, while headers use the
            // null-or-0 test; each returned FK_ID is an active promotion with at least one such
            // detail row.
            strsql = @"Select Distinct FK_ID From tb_GroupSalePTypeDetail Where (FlagDel is Null or FlagDel <> 1) And FK_ID In (Select PK_ID From tb_GroupSalePType Where (FlagDel is Null Or FlagDel = 0) And getdate() >= MinDate And getdate() <= MaxDate)";
            return homeSqlserver.SqlHelper.ExecuteDataset(SqlHelper.Helps.GetConnsysPath() + DbName, strsql).Tables[0];
        }
        /// <summary>
        /// 将uploadback里的商品json转换为商品的DataTable格式。
        /// </summary>
        /// <param name="UPback"></param>
        /// <returns></returns>
        public override List<object> InsertPtype(PTypeRootObject UPback)
        {

            // The upload table is rebuilt on every call and given a Picture text column before
            // base.InsertPtype does the conversion.
            insertPtype = BasicDataCreate.PcIsPhoneUpPtableCreate();
            insertPtype.Columns.Add("Picture", typeof(string));
            return base.InsertPtype(UPback);
        }
    }

    /// <summary>
    /// 奔月新版（网吧版）
    /// </summary>
    public class IxreDex_12_5 : IxreDex_12_0
    {
        public IxreDex_12_5()
        {
        }
    }
}
