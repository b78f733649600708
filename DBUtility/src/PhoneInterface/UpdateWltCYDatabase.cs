/*
 * Copies a fixed sequence of data sets into the one SQLite database reached through connectstr,
 * one destination per step. Each step asks a loader for a DataTable keyed by DbName. Most loaders
 * are UpdateRalmevelCYDatabase methods and some are separate Loader or Builder types. The table
 * then goes to SQLiteFill.SQLiteDataFill with a resource-string destination argument, or, for
 * three steps, to SQLiteHelper.SQLiteControlInsert with a small replaceValues array. One DataTable
 * reference and one success flag are reused by every step, and the first false write ends the
 * method with false. Midway, SqliteTrigger runs and a raw statement built from DbName and
 * virualName is executed, neither of them checked.
 */
using System;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class UpdateWltCYDatabase
    {
        /// <summary>
        /// 更新智能版客户端读写数据库从sqlserver到sqlite
        /// </summary>
        /// <param name="EditionName">版本名称</param>
        /// <param name="DbName">数据库文件名称</param>
        /// <param name="Type">版本类型</param>
        /// <param name="connectstr">连接字符</param>
        public static bool SQLServerReadToSQLite_Public(string EditionName, string DbName, string Type, string connectstr, string virualName)
        {
            // Stays empty until it is set just after the SqliteTrigger call, and it is read only
            // by the raw ExecuteNonQuery statement; the loaders and writers never see it.
            string dbname = "";
            // Shared success flag. It is overwritten by each write and tested at once, so a result
            // never carries from one step into the next.
            bool suc = false;
            // Single DataTable reference reused by every step. Each loader call replaces it before
            // the matching write reads it, so no step sees another step's rows.
            DataTable gDt = new DataTable();

            // Written before any step runs and regardless of outcome. There is no try/catch in
            // this method, so an exception from any loader or writer propagates to the caller
            // instead of becoming a false return.
            LogHelper.Error(EditionName, DbName, StringResources.GetString(6931625));

            // Pattern repeated down the method: load a DataTable for DbName with string.Empty as
            // the second argument, write it with a resource string as the destination argument,
            // then stop on failure. This method itself does not remove anything that earlier steps
            // already wrote.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PricePriorityCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9144820), connectstr);
            // The early return is the only way false comes back. If this second write fails, for
            // example, the first table is already written and every later step, including the
            // trigger call, is skipped.
            if (suc == false) { return false; }

            // Every write receives the same connectstr, so all destinations land in one SQLite
            // database, in the order the steps appear here.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_CusPtypeAlarmSettingCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9144865), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_CusPtypeAlarmSetting_listCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9144924), connectstr);
            if (suc == false) { return false; }

            // Uses a separate loader type with a three-argument form (DbName, null, string.Empty).
            // The other Loader and Builder steps and the DTypeRight step use the same form.
            gDt = UserRightTableLoader.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9144993), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_UserTeamCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145030), connectstr);
            if (suc == false) { return false; }

            // Another separate loader type in the three-argument form, checked the same way as the
            // UpdateRalmevelCYDatabase steps.
            gDt = TeamLeaderTableLoader.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145065), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_UserPlatformStyleCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145112), connectstr);
            if (suc == false) { return false; }

            // Runs after the first seven tables are written and before the first
            // SQLiteControlInsert step. No return value is consulted, so nothing here can stop the
            // sequence.
            UpdateRalmevelCYDatabase.SqliteTrigger(DbName);
            // string.Concat joins the two with no separator. DbName "a" and virualName "b" give
            // "ab", and that exact text is spliced into the statement below.
            dbname = string.Concat(DbName, virualName);
            // The first of the three steps that go through SQLiteControlInsert, which takes a
            // replaceValues array as well as the table, instead of SQLiteDataFill.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_userkaoqindateCYH(DbName, string.Empty);
            // Both array dimensions come from IntConstants. Only two cells are assigned below, and
            // any cell not assigned stays null, as in any new string array.
            string[,] replaceValues = new string[IntConstants.Get(343536), IntConstants.Get(343540)];
            replaceValues[IntConstants.Get(343544), IntConstants.Get(343548)] = StringResources.GetString(9145165);
            // This second value's resource id, 9145184, is reused in the seal step's array, so
            // changing that resource affects both inserts.
            replaceValues[IntConstants.Get(343552), IntConstants.Get(343556)] = StringResources.GetString(9145184);
            // How the array cells are applied is decided inside SQLiteHelper. The result feeds the
            // same early-return check as the fill steps.
            suc = DBUtility.PhoneInterface.SQLiteHelper.SQLiteControlInsert(gDt, StringResources.GetString(6943276), connectstr, replaceValues);
            if (suc == false) { return false; }

            // The statement text is a resource prefix, then dbname, then a resource suffix, run on
            // the same connection string. Its outcome is not checked, so it can never turn the
            // method's result to false.
            SQLiteHelper.ExecuteNonQuery(connectstr, StringResources.GetString(9145195) + dbname + StringResources.GetString(9145276));

            // Runs after the raw statement above, so whatever that statement did to the SQLite
            // database is already in place when this table is written.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_userkaoqindataCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145357), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.Sqlitebelrator_userkaoqinsetCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145406), connectstr);
            if (suc == false) { return false; }

            // Same load, fill and check pattern. Moving any step changes which destinations are
            // already written when an earlier step fails.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_SysdataCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145443), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_CustomerSetTypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145486), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BtypeLodeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145539), connectstr);
            if (suc == false) { return false; }

            // This loader takes only DbName, unlike most steps, which also pass string.Empty.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_SealCYH(DbName);
            // A new array replaces the earlier one, so no cell carries over from the first insert
            // step. Its sizes again come from IntConstants.
            replaceValues = new string[IntConstants.Get(343608), IntConstants.Get(343612)];
            replaceValues[IntConstants.Get(343616), IntConstants.Get(343620)] = StringResources.GetString(9145609);
            // Same resource value as the earlier array's second cell; only the other assigned
            // value differs between the two arrays.
            replaceValues[IntConstants.Get(343624), IntConstants.Get(343628)] = StringResources.GetString(9145184);
            // The second of the three SQLiteControlInsert steps. Its failure returns false before
            // any of the remaining fill steps run.
            suc = DBUtility.PhoneInterface.SQLiteHelper.SQLiteControlInsert(gDt, StringResources.GetString(9145582), connectstr, replaceValues);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BtypeCusLodeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145636), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_CustomerUnionTypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145689), connectstr);
            if (suc == false) { return false; }

            // Plain fill step. A failure here leaves every step above it written and every step
            // below it unrun.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BTypeCreditCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145750), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_IndustryTypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145787), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_MyCustomerCommunicateCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145834), connectstr);
            if (suc == false) { return false; }

            // The next six steps run back to back in the same pattern, each checked on its own, so
            // a partial set of them can be written if one fails.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PromoRuleCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145873), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PromoRule_listCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145912), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PromoPtypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145951), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PromoEtypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9145990), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PromoStockCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146025), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PromoBtypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146062), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BillSaleItemCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146107), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_SignTypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146162), connectstr);
            if (suc == false) { return false; }

            // A separate loader type in the three-argument form, placed among
            // UpdateRalmevelCYDatabase steps rather than with the right-table group further down.
            gDt = UserLimitMainTableLoader.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146189), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BillNameCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146234), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_UnitsCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146269), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PriceTypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(358814), connectstr);
            if (suc == false) { return false; }

            // Start of seven consecutive steps that all use (DbName, null, string.Empty): six
            // separate Loader or Builder types, then
            // UpdateRalmevelCYDatabase.SqliteBelrator_DTypeRightCYH.
            gDt = BTypeRightLoader.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(5485806), connectstr);
            if (suc == false) { return false; }

            gDt = ETypeRightTableBuilder.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146280), connectstr);
            if (suc == false) { return false; }

            gDt = PTypeRightTableLoader.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(5485767), connectstr);
            if (suc == false) { return false; }

            gDt = KTypeRightLoader.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146319), connectstr);
            if (suc == false) { return false; }

            gDt = ATypeRightLoader.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146358), connectstr);
            if (suc == false) { return false; }

            gDt = STypeRightTableBuilder.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146397), connectstr);
            if (suc == false) { return false; }

            // The only UpdateRalmevelCYDatabase loader here that takes a null middle argument,
            // matching the separate types just above it.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_DTypeRightCYH(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146436), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_AutoSignSetCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146475), connectstr);
            if (suc == false) { return false; }

            // Another separate loader in the three-argument form, sitting between two
            // UpdateRalmevelCYDatabase steps.
            gDt = UserPriceLimitTableLoader.Create(DbName, null, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146516), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PtypeClassCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146563), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PtypeClass_RelatedCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146602), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_PtypeCollectionCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146657), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BTypeClassCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146706), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BTypeAreaCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146745), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BTypeExtendInfoCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146782), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_UserKaoQinTimeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146831), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_CusVisitReasonCYH(DbName, string.Empty);
            // A fresh array for the third and last SQLiteControlInsert step. Both of its assigned
            // values use resource ids different from those in the two earlier arrays.
            replaceValues = new string[IntConstants.Get(343904), IntConstants.Get(343908)];
            replaceValues[IntConstants.Get(343912), IntConstants.Get(343916)] = StringResources.GetString(9146913);
            replaceValues[IntConstants.Get(343920), IntConstants.Get(343924)] = StringResources.GetString(9146932);
            // Checked like every other write. A failure here skips the remaining steps.
            suc = DBUtility.PhoneInterface.SQLiteHelper.SQLiteControlInsert(gDt, StringResources.GetString(9146878), connectstr, replaceValues);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_ContactsCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146953), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BTypeLevelCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9146992), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_MoneyTypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147039), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_MoneyAuditSetCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147084), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BTypeImageTypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147137), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_UserKaoQinAuditTypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147180), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_UserKaoQinAuditSetCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147215), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_UserKaoQinAuditVehicleCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147260), connectstr);
            if (suc == false) { return false; }

            // Plain fill step. Its destination argument is a resource string like all the others.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_BillNameGraspCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147317), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_LotteryTicketItemCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147370), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_MyCustomerNetworkCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147405), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_MemoTypeCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147464), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_WorkBenchTeamCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147527), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_WorkBenchTeamModuleCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147572), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_WorkBenchTeamUserCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147629), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_ModuleHideConfigMainCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147684), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_ModuleHideConfigDetailCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147753), connectstr);
            if (suc == false) { return false; }

            // From here the loaders are GetBelrator...List methods, still called as (DbName,
            // string.Empty) and written and checked like the fill steps above.
            gDt = UpdateRalmevelCYDatabase.GetBelratorLatitudeCYList(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147820), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.GetBelrator_BillUserFieldCYList(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147859), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.GetBelrator_BluetoothPrintStyleCYList(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147908), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.GetBelrator_BluetoothPrintTeamCYList(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9147959), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.GetBelrator_BluetoothPrintTeamOfStyleCYList(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9148016), connectstr);
            if (suc == false) { return false; }

            gDt = UpdateRalmevelCYDatabase.GetBelrator_BluetoothPrintTeamOfUserCYList(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9148079), connectstr);
            if (suc == false) { return false; }

            // The last step. Its check is the final one before the method returns.
            gDt = UpdateRalmevelCYDatabase.SqliteBelrator_DailyStyleCYH(DbName, string.Empty);
            suc = SQLiteFill.SQLiteDataFill(gDt, StringResources.GetString(9148140), connectstr);
            if (suc == false) { return false; }

            // Reached only when every checked write returned true, so suc is true here. The
            // trigger call and the raw statement have no effect on this value.
            return suc;
        }
    }
}
