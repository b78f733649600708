namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Linq;

    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            string str = "";
            // Each filter starts with " and" so that any subset can follow "where 1=1"; with no
            // filters, every row matches.
            if (!string.IsNullOrWhiteSpace(bdate))
            {
                str = " and SignTime>='" + EscapeSql(bdate) + "'";
            }
            if (!string.IsNullOrWhiteSpace(edate))
            {
                // The start date is inclusive and the end date exclusive, so back-to-back ranges
                // never count a sign-in twice.
                str = str + " and SignTime<'" + EscapeSql(edate) + "'";
            }
            if (!string.IsNullOrWhiteSpace(btypeid))
            {
                str = str + " and G_ClassIDList in (" + ToSqlInList(btypeid) + ")";
            }
            if (!string.IsNullOrWhiteSpace(etypeid))
            {
                str = str + " and G_GradeIDList in (" + ToSqlInList(etypeid) + ")";
            }
            if (!string.IsNullOrWhiteSpace(imagetype))
            {
                str = str + " and imagetype in (" + ToSqlInList(imagetype) + ")";
            }
            string str2 = string.Empty;
            // Only the exact value "1" sorts by CTime; any other value, including null or empty,
            // sorts by UTime.
            if (!(chk1 == "1"))
            {
                str2 = "info.UTime";
            }
            else
            {
                str2 = "info.CTime";
            }
            // Returns at most the 200 newest rows, ordered by the time column chosen from chk1.
            string sqlText = "\r\nselect TOP 200 rep.row_id as id,rep.row_thumb_uri as ImageUrl,info.StuID as stuid,student.StuName as stuname,student.StuNumber from STi_Sign_Report as rep\r\n                        left join SCF_Sign as info on rep.id=info.id and rep.row_id=info.row_id\r\n                        left join Tab_Student as student on student.StuID=info.StuID\r\n                        where 1=1" + str + "\r\n                        order by " + str2 + " desc";
            return App.Commons.Common.GetDataTable(DBConnection.Connection.GetCon(DBName), sqlText, CommandType.Text);
        }

        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            string str = "";
            if (!string.IsNullOrWhiteSpace(bdate))
            {
                str = " and SignTime>='" + EscapeSql(bdate) + "'";
            }
            if (!string.IsNullOrWhiteSpace(edate))
            {
                str = str + " and SignTime<'" + EscapeSql(edate) + "'";
            }
            if (!string.IsNullOrWhiteSpace(btypeid))
            {
                str = str + " and G_ClassIDList in (" + ToSqlInList(btypeid) + ")";
            }
            if (!string.IsNullOrWhiteSpace(etypeid))
            {
                str = str + " and G_GradeIDList in (" + ToSqlInList(etypeid) + ")";
            }
            if (!string.IsNullOrWhiteSpace(imagetype))
            {
                str = str + " and imagetype in (" + ToSqlInList(imagetype) + ")";
            }
            string str2 = string.Empty;
            if (!(chk1 == "1"))
            {
                str2 = "info.UTime";
            }
            else
            {
                str2 = "info.CTime";
            }
            string[] cnn = new string[] { "\r\nselect rep.row_id as id,rep.row_thumb_uri as ImageUrl,info.StuID as stuid,student.StuName as stuname,student.StuNumber from STi_Sign_Report as rep\r\nleft join SCF_Sign as info on rep.id=info.id and rep.row_id=info.row_id\r\nleft join Tab_Student as student on student.StuID=info.StuID\r\nwhere 1=1", str, " \r\norder by ", str2, " desc" };
            string sqlText = string.Concat(cnn);
            DataTable table = App.Commons.Common.GetDataTable(DBConnection.Connection.GetCon(DBName), sqlText, CommandType.Text);
            // This query has no paging, so count holds the total number of matches before the page
            // is cut.
            count = table.Rows.Count;
            string[] strArray2 = new string[] { "\r\nselect TOP 100 PERCENT rep.row_id as id,rep.row_thumb_uri as ImageUrl,info.StuID as stuid,student.StuName as stuname,student.StuNumber from STi_Sign_Report as rep\r\nleft join SCF_Sign as info on rep.id=info.id and rep.row_id=info.row_id\r\nleft join Tab_Student as student on student.StuID=info.StuID\r\nwhere 1=1", str, "\r\norder by ", str2, " desc" };
            sqlText = string.Concat(strArray2);
            // Pages are 1-based and numbered by id descending; page 3 with pagesize 20 returns
            // rows 41 to 60.
            return App.Commons.Common.GetDataTable(DBConnection.Connection.GetCon(DBName), "select [id],[ImageUrl],[stuid],[stuname],[StuNumber]\r\n        from (\r\n        select ROW_NUMBER() OVER(ORDER BY [ID] DESC ) AS ROWNUMBER,* \r\n        from ( \r\n" + sqlText + " \r\n        ) as info\r\n        ) as b\r\n        where ROWNUMBER between (" + page + "-1)*" + pagesize + "+1 and " + page + "*" + pagesize, CommandType.Text);
        }

        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            string typestop = isstop;
            string typeuser = typeusercode;
            // Returns true when at least one type with this typeuser was changed, and false when
            // none matched.
            string sqlText = "\r\n        update SCF_SignType set typestop=@typestop,stoptime=@stoptime\r\n        where typeuser=@typeuser";
            sqlText = sqlText.Replace("@typeuser", "'" + EscapeSql(typeuser) + "'");
            sqlText = sqlText.Replace("@typestop", "'" + EscapeSql(typestop) + "'");
            DateTime dt = System.DateTime.Now;
            sqlText = sqlText.Replace("@stoptime", "'" + dt.ToString("1b0ebf04-0ff6-1e15-7fc4-753188b6681a") + "'");
            return (App.Commons.Common.ExecuteNonQuery(DBConnection.Connection.GetCon(DBName), sqlText, CommandType.Text) > 0);
        }

        public override bool AddImgType(string typename, string DBName)
        {
            Guid guid = System.Guid.NewGuid();
            string typeid = guid.ToString("4707f9bd-756f-e889-695f-246962bae234");
            DateTime dt = System.DateTime.Now;
            // A new type always starts enabled (typestop '0'), and its typeuser comes from
            // GetSpellCode of the name. Each call gets a fresh GUID, so this insert never rejects
            // a repeated name; IsImgType is the check for that.
            string sqlText = "insert into SCF_SignType(typeid,typename,typeuser,typestop,stoptime)values('" + typeid + "','" + EscapeSql(typename) + "','" + EscapeSql(App.Commons.Common.GetSpellCode(typename)) + "','0','" + dt.ToString("1b0ebf04-0ff6-1e15-7fc4-753188b6681a") + "')";
            return (App.Commons.Common.ExecuteNonQuery(DBConnection.Connection.GetCon(DBName), sqlText, CommandType.Text) > 0);
        }

        public override bool IsImgType(string typename, string DBName)
        {
            string sqlText = "\r\n            select *from SCF_SignType\r\n            where typename='" + EscapeSql(typename) + "'";
            DataTable table = App.Commons.Common.GetDataTable(DBConnection.Connection.GetCon(DBName), sqlText, CommandType.Text);
            // True when any row has exactly this name.
            return ((Convert.ToInt32(table.Rows.Count) > 0));
        }

#if false // repeat of IxreDex_12_0.UploadImagesByDate.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps the value inside a SQL string literal; O'Neil becomes
            // O''Neil. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        private static string ToSqlInList(string list)
        {
            // Items that are already quoted are unwrapped first so they are not quoted twice. "1,
            // '2',x" becomes '1','2','x', and an empty item becomes ''. A null list throws here,
            // so callers check for blank input first.
            return string.Join(",", list.Split(',')
                .Select(item => item.Trim())
                .Select(item => item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'") ? item.Substring(1, item.Length - 2).Replace("''", "'") : item)
                .Select(item => "'" + EscapeSql(item) + "'")
                .ToArray());
        }
    }
}
