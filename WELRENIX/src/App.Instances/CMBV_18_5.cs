/*
 * Extends IxreDex_12_0 with the preparation step and the seed-script members for the reference
 * tables. The preparation step and every seed-script method call Missing, passing their own name
 * through nameof. Missing always throws KeyNotFoundException, so each of these members fails
 * before it can run or return SQL. The stringBuilder field holds a ScriptJoiner for subclasses
 * that combine several script strings into one newline-separated batch.
 */
using System;
using System.Collections.Generic;
using DBUtility.PhoneInterface;

namespace App.Instances
{
    /// <summary>
    /// The edition the SQLite table-data installers build on: the 12.0 edition (IxreDex_12_0), whose
    /// install pattern SqlTableDataInstaller repeats, plus the seed scripts of the basic reference
    /// tables and the preparation step before them. Their SQL is not in this repository: each fails,
    /// naming itself.
    /// </summary>
    public abstract class CMBV_18_5 : IxreDex_12_0
    {
        /// <summary>Joins the seed scripts into one.</summary>
        protected readonly ScriptJoiner stringBuilder = new ScriptJoiner();

        /// <summary>
        /// The method returns void, but the call to Missing still throws, so a caller gets an
        /// exception rather than a step that silently does nothing.
        /// </summary>
        protected void PROC_InstallDataScript_Ini_TABLE() => Missing(nameof(PROC_InstallDataScript_Ini_TABLE));

        /// <summary>
        /// Each member is typed to return string, yet control never gets past the throw in Missing,
        /// so none of these methods yields SQL. Because nameof supplies the name in the message,
        /// renaming a method also changes its exception text.
        /// </summary>
        protected string SQLString_Ini_TABLE_INSERT_SURE_TYPE() => Missing(nameof(SQLString_Ini_TABLE_INSERT_SURE_TYPE));
        protected string SQLString_Ini_TABLE_INSERT_REFUNDMARK() => Missing(nameof(SQLString_Ini_TABLE_INSERT_REFUNDMARK));
        protected string SQLString_Ini_TABLE_INSERT_BANK_INFO() => Missing(nameof(SQLString_Ini_TABLE_INSERT_BANK_INFO));
        protected string SQLString_Ini_TABLE_INSERT_INCOME_TYPE() => Missing(nameof(SQLString_Ini_TABLE_INSERT_INCOME_TYPE));
        protected string SQLString_Ini_TABLE_INSERT_EXPENSE_TYPE() => Missing(nameof(SQLString_Ini_TABLE_INSERT_EXPENSE_TYPE));
        protected string SQLString_Ini_TABLE_INSERT_BILL_VICETYPE() => Missing(nameof(SQLString_Ini_TABLE_INSERT_BILL_VICETYPE));
        protected string SQLString_Ini_TABLE_INSERT_PAY_TYPE() => Missing(nameof(SQLString_Ini_TABLE_INSERT_PAY_TYPE));
        protected string SQLString_Ini_TABLE_INSERT_BIZ_MODE() => Missing(nameof(SQLString_Ini_TABLE_INSERT_BIZ_MODE));
        protected string SQLString_Ini_TABLE_INSERT_PAY_TYPEKIND() => Missing(nameof(SQLString_Ini_TABLE_INSERT_PAY_TYPEKIND));
        protected string SQLString_Ini_TABLE_INSERT_BILL_VICETYPE_EXT() => Missing(nameof(SQLString_Ini_TABLE_INSERT_BILL_VICETYPE_EXT));
        protected string SQLString_Ini_TABLE_INSERT_BILLSTATE() => Missing(nameof(SQLString_Ini_TABLE_INSERT_BILLSTATE));
        protected string SQLString_Ini_TABLE_INSERT_RESDIENTBANK() => Missing(nameof(SQLString_Ini_TABLE_INSERT_RESDIENTBANK));
        protected string SQLString_Ini_TABLE_INSERT_PAY_REFUNDMARK() => Missing(nameof(SQLString_Ini_TABLE_INSERT_PAY_REFUNDMARK));
        protected string SQLString_Ini_TABLE_INSERT_BILL_CREDFROM() => Missing(nameof(SQLString_Ini_TABLE_INSERT_BILL_CREDFROM));
        protected string SQLString_Ini_TABLE_INSERT_BTCode_BIZ_TYPE() => Missing(nameof(SQLString_Ini_TABLE_INSERT_BTCode_BIZ_TYPE));
        protected string SQLString_Ini_TABLE_INSERT_BTCode_BIZ_VICE_TYPE() => Missing(nameof(SQLString_Ini_TABLE_INSERT_BTCode_BIZ_VICE_TYPE));
        protected string SQLString_Ini_TABLE_INSERT_Formula_Tbl() => Missing(nameof(SQLString_Ini_TABLE_INSERT_Formula_Tbl));
        protected string SQLString_Ini_TABLE_INSERT_Station_Tbl() => Missing(nameof(SQLString_Ini_TABLE_INSERT_Station_Tbl));
        protected string SQLString_Ini_TABLE_INSERT_MarketValConfirmType() => Missing(nameof(SQLString_Ini_TABLE_INSERT_MarketValConfirmType));

        /// <summary>
        /// Missing is typed as string so that it can serve as the expression body of both the void
        /// member and the string members, but it never returns normally. For example, a call from
        /// SQLString_Ini_TABLE_INSERT_BANK_INFO raises a message that starts with
        /// CMBV_18_5.SQLString_Ini_TABLE_INSERT_BANK_INFO.
        /// </summary>
        private static string Missing(string name)
        {
            // The message is built from the class name, a dot, the caller's name and then fixed
            // text, so the member that failed can be read from the message.
            throw new KeyNotFoundException("CMBV_18_5." + name + ": the install SQL is not in this repository.");
        }

        /// <summary>
        /// ScriptJoiner is nested and protected, so only CMBV_18_5 and its subclasses can name it.
        /// It keeps no state.
        /// </summary>
        protected class ScriptJoiner
        {
            /// <summary>
            /// Puts Environment.NewLine between the scripts but not after the last one. For
            /// example, {"A","B"} gives "A", a newline, then "B"; a single element comes back
            /// unchanged; an empty array gives an empty string. string.Join throws
            /// ArgumentNullException for a null array and treats null elements as empty strings.
            /// </summary>
            public string anlCombStrArrayToScript(string[] scripts) => string.Join(Environment.NewLine, scripts);
        }
    }
}
