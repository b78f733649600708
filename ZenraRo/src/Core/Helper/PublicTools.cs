using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using WELRENIX;

namespace ZenraRo.Core.Helper
{
    /// <summary>
    /// The system reset ("任务重置") of an account set: which steps Belrator_SystemRestore requests
    /// for the edition, each step being the install script Backup\SystemRestore&lt;step&gt;.sql.
    /// The IsSystemRestore* checks return true when the reset must stop there.
    /// </summary>
    public static class PublicTools
    {
        public static string EditionName = string.Empty;

        /// <summary>Gives the edition its unique code in Belrator_GlobalUniqueCode once.</summary>
        public static int InsertGlobalUniqueCode()
        {
            return DbHelperSQL.ExecuteSql(DbHelperSQL.connectionString,
                "IF OBJECT_ID(N'Belrator_GlobalUniqueCode', N'U') IS NULL CREATE TABLE Belrator_GlobalUniqueCode (EditionName nvarchar(128), UniqueCode uniqueidentifier); "
                + "IF NOT EXISTS (SELECT 1 FROM Belrator_GlobalUniqueCode WHERE EditionName = @EditionName) "
                + "INSERT INTO Belrator_GlobalUniqueCode (EditionName, UniqueCode) VALUES (@EditionName, NEWID())",
                new SqlParameter("@EditionName", EditionName ?? string.Empty));
        }

        /// <summary>The reset requested for the edition; null when none can be read.</summary>
        public static Belrator_SystemRestore GetSystemRestore()
        {
            try
            {
                DataTable dt = DbHelperSQL.Query(DbHelperSQL.connectionString,
                    "SELECT TOP 1 XiTong, BASE, Sys, Filter, Eight, Nine FROM Belrator_SystemRestore WHERE EditionName = @EditionName",
                    new SqlParameter("@EditionName", EditionName ?? string.Empty)).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                DataRow row = dt.Rows[0];
                return new Belrator_SystemRestore
                {
                    XiTong = Convert.ToBoolean(row["XiTong"]), BASE = Convert.ToBoolean(row["BASE"]), Sys = Convert.ToBoolean(row["Sys"]),
                    Filter = Convert.ToBoolean(row["Filter"]), Eight = Convert.ToBoolean(row["Eight"]), Nine = Convert.ToBoolean(row["Nine"])
                };
            }
            catch (Exception ex)
            {
                ZenraRo.Core.LogHelper.Log.WriteLog("PublicTools.GetSystemRestore", new[] { ex.Message });
                return null;
            }
        }

        /// <summary>True when no system reset is requested.</summary>
        public static bool IsSystemRestoreXiTong(Belrator_SystemRestore data, string editionName)
        {
            return !data.XiTong;
        }

        public static bool IsSystemRestoreBASE(Belrator_SystemRestore data, string sqlDbs, string serVer, string serEdition, string editionName, string virtualName)
        {
            return data.BASE && RunStep("BASE");
        }

        public static bool IsSystemRestoreSys(Belrator_SystemRestore data, string editionName)
        {
            return data.Sys && RunStep("Sys");
        }

        public static bool IsSystemRestoreFilter(Belrator_SystemRestore data, string serVer, string serEdition, string editionName)
        {
            return data.Filter && RunStep("Filter");
        }

        public static bool IsSystemRestoreEight(Belrator_SystemRestore data, string editionName)
        {
            return data.Eight && RunStep("Eight");
        }

        public static bool IsSystemRestoreNine(Belrator_SystemRestore data, string editionName)
        {
            return data.Nine && RunStep("Nine");
        }

        /// <summary>Runs the step's script; true when it failed.</summary>
        private static bool RunStep(string step)
        {
            return new Install().CreateTableAndSQLData("SystemRestore" + step);
        }
    }
}
