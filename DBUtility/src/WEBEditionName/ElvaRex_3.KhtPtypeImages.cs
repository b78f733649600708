/*
 * Saves and reads product image records and related lookups through a DbContext from
 * Pt_cn.DdbObjectsFact, which each method disposes in finally. SaveKhtPtypeImage assembles one
 * batch and runs it with PtypeID bound as a parameter. The batch holds a delete call for the
 * entries whose P6003_Size is "0", then one insert per file. Size "0" entries are inserted
 * directly; the others are inserted after ConvertVideoToImage.
 */
using System;
using static Model.Web_Query;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3: BaseWEBEditionName
    {
        public override bool SaveKhtPtypeImage(List<FileData> FileList, string PtypeID, string DBName)
        {
            DbContext db = Pt_cn.DdbObjectsFact(DBName);
            try
            {
                string sql = "";
                // The default CIG guid is fetched first because both the delete call and the
                // inserts of converted files use it. A null result becomes empty text.
                string Img_CIGGuid = db.ExecuteSingle<string>(Pt_SP.SP_WEB_GetDefaultImgCIGGuid, string.Format("PtypeID='" + (PtypeID ?? "").Replace("'", "''") + "'"), commandType: CommandType.StoredProcedure);
                // Only entries with P6003_Size "0" are listed for the delete. Their guids are
                // joined with commas into one quoted argument, so "a" and "b" give
                // ('a,b','<cig>').
                string[] aryptGuid = FileList.Where(T => T.P6003_Size == "0").Select(T => (T.fileGUID ?? "").Replace("'", "''")).ToArray();
                sql += Pt_SP.SP_WEB_ExecuteDeleteImgterial + "('" + string.Join(",", aryptGuid) + "','" + (Img_CIGGuid ?? "").Replace("'", "''") + "'); ";

                string sql_xytc = Pt_SP.SQL_XYTC + DBName;
                string sql_insertorupdate = Pt_SP.SQL_InsertOrUpdate + DBName + Pt_SP.SQL_InsertOrUpdateEnd;

                foreach (FileData row in FileList)
                {
                    if (row.P6003_Size == "0")
                    {
                        // The stored sequence number is one above P6003_SeqNum, so SeqNum 0 is
                        // saved as 1.
                        sql += Pt_SP.SP_WEB_InsertPtypeImg + "(@PtypeID,0," + (row.P6003_SeqNum + 1) + ",'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + (row.fileGUID ?? "").Replace("'", "''") + "','00000001'); ";
                    }
                    else
                    {
                        // The conversion key is PtypeID concatenated with the sequence number, so
                        // "P1" and 3 give "P13". The guid that comes back goes into the insert
                        // beside the default CIG guid.
                        string guid = ConvertVideoToImage(row.filePath, PtypeID + row.P6003_SeqNum, sql_xytc, sql_insertorupdate, DBName);
                        sql += Pt_SP.SP_WEB_InsertPtypeImg + "(@PtypeID,'" + (Img_CIGGuid ?? "").Replace("'", "''") + "'," + (row.P6003_SeqNum + 1) + ",'" + (guid ?? "").Replace("'", "''") + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','00000001'); ";
                    }
                }

                // sql always holds at least the delete call here, so the batch runs on every call.
                // @PtypeID in the inserts binds to the anonymous object's property. The method
                // returns true unless something throws.
                if (sql != "") db.Execute(sql, new { PtypeID = PtypeID });
                return true;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }

        public override DataTable GetKhtPtypeUnit(string PtypeID, string DBName)
        {
            DbContext db = Pt_cn.DdbObjectsFact(DBName);
            try
            {
                var param = new { PtypeID = PtypeID };
                string sql = Pt_SP.SP_WEB_LoadPtypeUnit + " @PtypeID";
                return db.Query(sql, param, commandType: CommandType.Text);
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }

        public override int JudgeHaveSameBtypeName(string SysID, string BtypeName, string DBName)
        {
            DbContext db = Pt_cn.DdbObjectsFact(DBName);
            var param = new { SysID = SysID, BtypeName = BtypeName };
            try
            {
                if (string.IsNullOrEmpty(BtypeName))
                {
                    string sql1 = Pt_SP.SP_WEB_SelectPtypeIDBySysIDBtypeName + " @SysID,@BtypeName";
                    // With an empty BtypeName only the stored lookup is used. Both lookups pass 0
                    // as the first argument of ExecuteSingle.
                    return db.ExecuteSingle<int>(0, sql1, param, commandType: CommandType.Text);
                }
                // SysID may hold several comma-separated ids: quotes are doubled and each comma
                // becomes ',', so "1,2" yields in ('1','2'). A null SysID throws
                // NullReferenceException in this branch.
                string sql = "select ID from useinformation where SysID in ('" + SysID.Replace("'", "''").Replace(",", "','") + "') AND BtypeName = @BtypeName AND Status<>9";
                return db.ExecuteSingle<int>(0, sql, param, commandType: CommandType.Text);
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }

        public override string GetKhtPtypeImage(string PtypeID, string DBName)
        {
            DbContext db = Pt_cn.DdbObjectsFact(DBName);
            try
            {
                var param = new { PtypeID = PtypeID };
                string sql = Pt_SP.SP_WEB_SalesPriceSheetLoadPtypeImg + " @PtypeID";
                DataTable dt = db.Query(sql, param, commandType: CommandType.Text);
                // The query table is serialized with Pr_Base.ToJson and returned as text.
                return Pr_Base.ToJson(dt);
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }

        public override bool DeletePtypeAllTag(string PtypeID, string DBName)
        {
            DbContext db = Pt_cn.DdbObjectsFact(DBName);
            try
            {
                // PtypeID may be a comma list and is expanded the same way as SysID above. Both
                // calls go in one batch, and true means the batch reported more than zero affected
                // rows.
                string sql = Pt_SP.SP_WEB_SelectImgGuidByPtypeID + " '" + PtypeID.Replace("'", "''").Replace(",", "','") + "'";
                sql = sql + ";" + Pt_SP.SP_WEB_DeleteImgtermialByPtypeID + " '" + PtypeID.Replace("'", "''").Replace(",", "','") + "'";
                if (db.Execute(sql) > 0)
                {
                    return true;
                }
                else
                { 
                    return false;
                }
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
    }
}
