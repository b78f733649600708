/*
 * Builds SQL text for document, team, photo and unit lookups, then runs it through CommDB against
 * the database named by DBName. Reads return the DataTable from GetTable, and writes return the
 * count from ExecNonQuery. Every caller-supplied value is passed through SqlQuote before it is
 * joined to fixed resource fragments. Several methods choose between two statement shapes by
 * comparing a type argument with one resource string. The photo methods add a filter only when
 * ptypeid is not blank.
 */
using System.Data;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override DataTable GetDocumentBySrc(string type, string src, string fullname, string leveal, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // A matching type filters on src alone; any other value filters on both fullname and
            // leveal.
            if (type == StringResources.GetString(499439))
            {
                strSql.Append(string.Concat(StringResources.GetString(500334), SqlQuote(src), StringResources.GetString(500157)));
            }
            else
            {
                string[] values = new string[] { StringResources.GetString(500429), SqlQuote(fullname), StringResources.GetString(500536), SqlQuote(leveal), StringResources.GetString(500157) };
                strSql.Append(string.Concat(values));
            }
            return CommDB.Instance().GetTable(strSql.ToString(), DBName);
        }

        public override int RenameDocumentClassOrFile(string type, string fileid, string newname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The same type test chooses between two update statements, both keyed by fileid and
            // setting newname.
            if (type == StringResources.GetString(499439))
            {
                string[] values = new string[] { StringResources.GetString(500565), SqlQuote(newname), StringResources.GetString(500644), SqlQuote(fileid), StringResources.GetString(500157) };
                strSql.Append(string.Concat(values));
            }
            else
            {
                string[] textArray2 = new string[] { StringResources.GetString(500212), SqlQuote(newname), StringResources.GetString(500301), SqlQuote(fileid), StringResources.GetString(500157) };
                strSql.Append(string.Concat(textArray2));
            }
            return CommDB.Instance().ExecNonQuery(strSql.ToString(), DBName);
        }

        public override int DelTeam(string num, string DBName)
        {
            // Four statements keyed by the same num are joined into one batch and sent in a single
            // ExecNonQuery call. The count returned is whatever ExecNonQuery reports for that
            // batch.
            StringBuilder strSql = new StringBuilder(string.Concat(StringResources.GetString(500677), SqlQuote(num)));
            strSql.Append(string.Concat(StringResources.GetString(500790), SqlQuote(num), StringResources.GetString(501002)));
            strSql.Append(string.Concat(StringResources.GetString(501007), SqlQuote(num), StringResources.GetString(501002)));
            strSql.Append(string.Concat(StringResources.GetString(501237), SqlQuote(num), StringResources.GetString(501002)));
            return CommDB.Instance().ExecNonQuery(strSql.ToString(), DBName);
        }

        public override DataTable GetAttenIntervalList(string teamid, string DBName)
        {
            // teamid is the only input and is placed between two fixed fragments.
            StringBuilder strSql = new StringBuilder(string.Concat(StringResources.GetString(501449), SqlQuote(teamid), StringResources.GetString(501633)));
            return CommDB.Instance().GetTable(strSql.ToString(), DBName);
        }

        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            StringBuilder strSqlPhotoColumn = new StringBuilder();
            // ptypeid must not be null, because ToString on null throws. A value of "  " trims to
            // "", so no filter is added and numcount is ignored.
            if (ptypeid.ToString().Trim() != "")
            {
                string[] objArray = new string[] { StringResources.GetString(501664), SqlQuote(ptypeid), StringResources.GetString(501697), SqlQuote(numcount), StringResources.GetString(18361) };
                strSqlPhotoColumn.Append(string.Concat(objArray));
            }
            StringBuilder strSql = new StringBuilder();
            string str = StringResources.GetString(501730);
            // The optional filter text is inserted between a fixed head and tail; an empty builder
            // adds nothing.
            strSql.Append(string.Concat(str, strSqlPhotoColumn.ToString(), StringResources.GetString(501874)));
            return CommDB.Instance().GetTable(strSql.ToString(), DBName);
        }

        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder strSqlPhotoColumn = new StringBuilder();
            // Same pattern as GetPhotosList, but the filter uses only ptypeid and ends with a
            // different closing fragment.
            if (ptypeid.ToString().Trim() != "")
            {
                strSqlPhotoColumn.Append(string.Concat(StringResources.GetString(501664), SqlQuote(ptypeid), StringResources.GetString(28787)));
            }
            StringBuilder strSql = new StringBuilder();
            string str = StringResources.GetString(3954374);
            strSql.Append(string.Concat(str, strSqlPhotoColumn.ToString(), StringResources.GetString(502127)));
            return CommDB.Instance().GetTable(strSql.ToString(), DBName);
        }

        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder strSqlPhotoColumn = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                // Here numcount joins the filter through another middle fragment, so it only
                // matters when ptypeid is not blank.
                string[] strArray = new string[] { StringResources.GetString(501664), SqlQuote(ptypeid), StringResources.GetString(502166), SqlQuote(numcount), StringResources.GetString(28787) };
                strSqlPhotoColumn.Append(string.Concat(strArray));
            }
            StringBuilder strSql = new StringBuilder();
            string str = StringResources.GetString(2461725);
            strSql.Append(string.Concat(str, strSqlPhotoColumn.ToString(), StringResources.GetString(502585)));
            return CommDB.Instance().GetTable(strSql.ToString(), DBName);
        }

        public override DataTable GetUnitName(string typeid, string DBName)
        {
            // The quoted typeid is put into the resource text through string.Format.
            string strcmd = string.Format(StringResources.GetString(502618), SqlQuote(typeid));
            return CommDB.Instance().GetTable(strcmd, DBName);
        }

        public override DataTable GetBtypecuslodeExcel(string DBName)
        {
            // A fixed query with no inputs.
            string strcmd = StringResources.GetString(3954536);
            return CommDB.Instance().GetTable(strcmd, DBName);
        }

        private static string SqlQuote(string value)
        {
            // Doubling each single quote keeps the value inside an SQL string literal; for
            // example, O'Neil becomes O''Neil. A null input gives null, which string.Concat treats
            // as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
