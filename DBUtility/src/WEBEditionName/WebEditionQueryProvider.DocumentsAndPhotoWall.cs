using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetDocumentBySrc(string type, string src, string fullname, string leveal, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // type must not be null. Any value other than the folder marker takes the
            // name-and-level branch.
            if (type.Equals("文件夹"))
            {
                // Only quotes are escaped here, so "%" and "_" in src still act as LIKE wildcards.
                sb.Append("SELECT FileListid, OrderNo, Treeleveal, Parentid, Depth, VersionNum, EditState, FullName, ShortName, ParentName, Url, PostfixName, Label, Photo, CardType, FileSize, FileOriginalSize, Creater, StartDate, UploadTime, Character, LanguageID, Remark, Source, UpdateTime, UpdateUsers, TreeOrderNo, DocumentType, ShareDocument, StartDocument, ShareMumber, ScanNum, DownNum, StateType, Access FROM DocEditDB.dbo.T_Files WHERE LEN(Url)>0  AND Label='8'  AND Treeleveal LIKE '" + EscapeSqlText(src) + "'");
            }
            else
            {
                sb.Append("SELECT FileListid, OrderNo, Treeleveal, Parentid, Depth, VersionNum, EditState, FullName, ShortName, ParentName, Url, PostfixName, Label, Photo, CardType, FileSize, FileOriginalSize, Creater, StartDate, UploadTime, Character, LanguageID, Remark, Source, UpdateTime, UpdateUsers, TreeOrderNo, DocumentType, ShareDocument, StartDocument, ShareMumber, ScanNum, DownNum, StateType, Access FROM DocEditDB.dbo.T_Files WHERE LEN(Url)>0  AND Label='8'  AND FullName='" + EscapeSqlText(fullname) + "'   AND Treeleveal='" + EscapeSqlText(leveal) + "'");
            }

            return SqlHelper.ExecuteDataTable(SqlHelper.GetPublicConnection(DBName), sb.ToString());
        }
        public override int RenameDocumentClassOrFile(string type, string fileid, string newname, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            if (type.Equals("文件夹"))
            {
                sb.Append(" update DocStorage.dbo.t_DocumentIndex set  DecomposeTreeleveal='" + EscapeSqlText(newname) + "'");
                sb.Append(" where N_ShardFilelistId='" + EscapeSqlText(fileid) + "'");
            }
            else
            {
                sb.Append(" update DocStorage.dbo.t_DocumentIndex set  FullName='" + EscapeSqlText(newname) + "'");
                sb.Append(" where S_Id='" + EscapeSqlText(fileid) + "'");
            }

            return SqlHelper.ExecuteNonQuery(SqlHelper.GetPublicConnection(DBName), sb.ToString());
        }
        public override int DelTeam(string num, string DBName)
        {
            string unit = ToSqlNumber(num);
            // All four deletes run as one batch with the same number. T_Statistics is keyed by
            // Teamid and the other three by UnitID.
            string strSQL = " Delete DocEditDB.dbo.T_Statistics where Teamid= " + unit
                              + " Delete  DocEditDB.dbo.T_StatisticsAccess WHERE UnitID=" + unit + " "
                              + " Delete DocEditDB.dbo.T_StatisticsDownload WHERE UnitID=" + unit + " "
                              + " Delete  DocEditDB.dbo.T_StatisticsUpload WHERE UnitID=" + unit + " ";
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetPublicConnection(DBName), strSQL);
        }
        public override DataTable GetAttenIntervalList(string teamid, string DBName)
        {
            string sql = "select * from DocEditDB.dbo.T_Attendances where UserID=" + ToSqlNumber(teamid) + " order by AttendTime";
            return SqlHelper.ExecuteDataTable(SqlHelper.GetPublicConnection(DBName), sql);
        }
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder sbwhere = new StringBuilder();
            // ptypeid must not be null. Blank means no type filter.
            if (!"".Equals(ptypeid.Trim()))
            {
                // The subquery takes the newest N PhotoIDs across all of T_Photos, not just this
                // team and type, so fewer than N rows can come back.
                sbwhere.Append(" AND  TypeID=" + ToSqlNumber(ptypeid) + " AND PhotoID IN (SELECT top " + ToSqlNumber(numcount) + " PhotoID FROM dbo.T_Photos order by PhotoID desc)");
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT *  FROM dbo.T_Photos WHERE TeamID=35 " + sbwhere + " order by PhotoID desc");
            return SqlHelper.ExecuteDataTable(SqlHelper.GetPublicConnection(DBName), sb.ToString());
        }
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder sbwhere = new StringBuilder();
            if (!"".Equals(ptypeid.Trim()))
            {
                // The type id is matched as a literal substring of TypeIDList.
                sbwhere.Append(" and TypeIDList like  '%" + EscapeSqlLike(ptypeid) + "%'");
            }


            StringBuilder sb = new StringBuilder();
            sb.Append(" select * from DocEditDB.dbo.T_PhotoWallList WHERE TeamID=35" + sbwhere + " order by UpdateTime desc ");

            return SqlHelper.ExecuteDataTable(SqlHelper.GetPublicConnection(DBName), sb.ToString());
        }
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder sbwhere = new StringBuilder();
            if (!"".Equals(ptypeid.Trim()))
            {
                // With a blank ptypeid there is no WHERE at all, so every photo is returned.
                // Otherwise the newest-N cut spans all photos before the type filter applies.
                sbwhere.Append(" WHERE  TypeID=" + ToSqlNumber(ptypeid) + " AND PhotoID IN (SELECT top " + ToSqlNumber(numcount) + " PhotoID FROM dbo.T_Photos order by UpdateTime desc)");
            }


            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT *  FROM dbo.T_Photos " + sbwhere + " order by UpdateTime desc ");

            return SqlHelper.ExecuteDataTable(SqlHelper.GetPublicConnection(DBName), sb.ToString());
        }
        public override DataTable GetUnitName(string typeid, string DBName)
        {
            string sql = "select * from DocEditDB.dbo.T_Team where TeamID= " + ToSqlNumber(typeid);

            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.GetPublicConnection(DBName), sql);
            return dt;
        }
        public override DataTable GetBtypecuslodeExcel(string DBName)
        {
            string sql = " select [Teamid]"
  + " ,[Teamname]"
  + " ,[Tenancy]"
  + " ,[Number]"
  + " ,[OtherServer]"
  + " from dbo.T_Team WHere [Tenancy] IN(0,1)";

            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.GetPublicConnection(DBName), sql);
            return dt;
        }

#if false // repeat of WebEditionQueryProvider.CustomerInfoLocation.cs (EscapeSqlText): the copy there is built
        private static string EscapeSqlText(string value)
        {
            // A null result concatenates as an empty string, so a null name compares with ''.
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        private static string EscapeSqlLike(string value)
        {
            if (value == null)
            {
                return null;
            }
            // "[" must be escaped first; otherwise the brackets added for "%" and "_" would be
            // escaped again. For example, "a_b%" becomes "a[_]b[%]" and matches literally.
            return value.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
        }

        private static string ToSqlNumber(string value)
        {
            // Round-tripping through long normalises the text, so " 042 " becomes 42. Blank,
            // non-numeric or out-of-range input becomes NULL, and "= NULL" matches no row, so a
            // bad id makes DelTeam delete nothing and the lookups return empty tables.
            long number;
            if (value != null && long.TryParse(value.Trim(), out number))
            {
                return number.ToString();
            }
            return "NULL";
        }

    }
}
