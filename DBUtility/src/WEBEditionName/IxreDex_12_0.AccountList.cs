/*
 * Builds the account list for IxreDex_12_0 by reading the file-log table and turning the first
 * row's comma-separated PCH_WZ_BH values into quoted ids. It narrows those ids against nine lists
 * into nine id strings, then runs a final query on a new helper for the same account set. An
 * optional date range becomes an extra SQL condition.
 */
using System;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetAccountList(string sql,string beginDate,string endDate,string DBName)
        {
            string sqlItemsData;
            // A range needs both dates; if either is missing, the condition is empty. Single
            // quotes are doubled, and only the start gets " 00:00:00", so beginDate D yields
            // PCH_RQ >= 'D 00:00:00'.
            if (string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate))
                sqlItemsData = "";
            else
                sqlItemsData = " AND PCH_RQ >= '" + beginDate.Replace("'", "''") + " 00:00:00' AND PCH_RQ <= '" + endDate.Replace("'", "''") + "'";

            // Only row 0 of this result is used below.
            DataTable dataAccount = HBDAS.SQL(GetDbConfigNotDeal(), DBName).Query("SELECT PCH_WZ_BH,PCH_SB_BH,PCH_FILE_NAME,PCH_KS_CODE,PCH_RQ,PCH_BRXM,PCH_BRID,PCH_COPY_PATH,PCH_IPTIME FROM MFrom_File_Log ").Tables[0];
            string NameAO = "";
            string NameMV = "";
            string NameBI = "";
            string NameBD = "";
            string NameCT = "";
            string NameCD = "";
            string NameCW = "";
            string NameCX = "";
            string NameDG = "";
            string NameDH = "";
            // With no rows, all nine names stay empty strings rather than "0".
            if (dataAccount.Rows.Count > 0)
            {
                // Trim affects only the whole value's ends, so " a, b" splits into "a" and " b".
                NameAO = dataAccount.Rows[0]["PCH_WZ_BH"].ToString().Trim();
                List<string> lesa = NameAO.Split(',').ToList();
                for (int i = 0; i < lesa.Count; i++)
                {
                    // Each id is wrapped in single quotes, so "a,b" becomes 'a' and 'b'.
                    lesa[i] = "'" + lesa[i] + "'";
                }
                List<string> AssetCheckList = NameMV.Split(',').ToList();
                List<string> BillingList = NameBI.Split(',').ToList();
                List<string> LogRecordList = NameBD.Split(',').ToList();
                List<string> DisinfectList = NameCT.Split(',').ToList();
                List<string> DoctorAdviceList = NameCD.Split(',').ToList();
                List<string> InspectList = NameCW.Split(',').ToList();
                List<string> LaboratoryList = NameCX.Split(',').ToList();
                List<string> NurseList = NameDG.Split(',').ToList();
                List<string> OtherList = NameDH.Split(',').ToList();
                // lesa.Count is at least 1 because Split always returns one item; the
                // IsNullOrEmpty test is what skips an empty PCH_WZ_BH.
                if (lesa.Count > 0 && !string.IsNullOrEmpty(NameAO))
                {
                    List<string> SaList = lesa.Intersect(AssetCheckList).ToList();
                    // Intersect keeps ids found in both lists, in lesa's order and without
                    // duplicates; an empty join becomes "0". For example, lesa ['a','b'] against
                    // ['b'] gives 'b'.
                    NameMV = (string.Join(",", SaList) == "" ? "0" : string.Join(",", SaList));

                    List<string> BollList = lesa.Intersect(BillingList).ToList();
                    NameBI = (string.Join(",", BollList) == "" ? "0" : string.Join(",", BollList));

                    List<string> LoList = lesa.Intersect(LogRecordList).ToList();
                    NameBD = (string.Join(",", LoList) == "" ? "0" : string.Join(",", LoList));

                    List<string> disaList = lesa.Intersect(DisinfectList).ToList();
                    NameCT = (string.Join(",", disaList) == "" ? "0" : string.Join(",", disaList));
                    List<string> DocList = lesa.Intersect(DoctorAdviceList).ToList();
                    NameCD = (string.Join(",", DocList) == "" ? "0" : string.Join(",", DocList));

                    List<string> InspecList = lesa.Intersect(InspectList).ToList();
                    NameCW = (string.Join(",", InspecList) == "" ? "0" : string.Join(",", InspecList));
                    List<string> LabList = lesa.Intersect(LaboratoryList).ToList();
                    NameCX = (string.Join(",", LabList) == "" ? "0" : string.Join(",", LabList));
                    List<string> NurList = lesa.Intersect(NurseList).ToList();
                    NameDG = (string.Join(",", NurList) == "" ? "0" : string.Join(",", NurList));
                    List<string> OthList = lesa.Intersect(OtherList).ToList();
                    NameDH = (string.Join(",", OthList) == "" ? "0" : string.Join(",", OthList));
                }
            }

            DbHelperSQL dbHelper = HBDAS.SQL(GetDbConfigNotDeal(), DBName);

            string sqlstrData = "MV_QXGN_CX";
            // The array order is sql, then the nine names, then the date condition.
            object[] pmdatavp = new object[] { sql, NameMV, NameBI, NameBD, NameCT, NameCD, NameCW, NameCX, NameDG, NameDH, sqlItemsData };

            return dbHelper.Query(string.Format(sqlstrData, pmdatavp)).Tables[0];
        }
    }
}
