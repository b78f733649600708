/*
 * Reads and upserts rows of GPS_BusinessType in the database named by DbName, building SQL text by
 * concatenation with values quoted through ToSqlLiteral. EditBTypeExtendInfo and savedata each
 * first select by BusinessTypeID to choose between UPDATE and INSERT, then run the statement and
 * report success as a positive affected-row count. Each query opens its own connection through a
 * new SqlDB, so the methods share no state beyond the table itself.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Data;
    using System.Text;

    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// Returns the CommBusinTypeId column for the given BusinessTypeID as the first table of
        /// the result set; an id with no row yields an empty table.
        /// </summary>
        public DataTable GetData(string DbName, string BTypeID)
        {
            string str2;
            DataTable dataTable;
            // Quotes the id the same way ToSqlLiteral does, doubling embedded apostrophes, but
            // without mapping null to an empty string.
            BTypeID = "'" + BTypeID.Replace("'", "''") + "'";
            str2 = "select CommBusinTypeId from GPS_BusinessType where BusinessTypeID=" + BTypeID + "";
            dataTable = new SqlDB().GetSqlDbConnection(DbName).ExecuteDataSet(str2).Tables[0];
            return dataTable;
        }

        public bool EditBTypeExtendInfo(string DbName, string BTypeID, string ClassID, string AreaID, string VisitDay,
                                        string Comment, string LevelID, string BillDate, string VisitDate, string XiWaMaxTime)
        {
            string sql = "select BusinessTypeID from GPS_BusinessType where BusinessTypeID=" + ToSqlLiteral(BTypeID) + "";
            DataTable dataTable = new SqlDB().GetSqlDbConnection(DbName).ExecuteDataSet(sql).Tables[0];
            // Any existing row with this id selects the UPDATE branch; otherwise a new row is
            // inserted.
            if (dataTable.Rows.Count > 0)
            {
                // The UPDATE leaves BillDate, VisitDate and CreateDate untouched, so those two
                // parameters only take effect on insert; LastEDITDATE gets the local time as text.
                sql = string.Concat(new string[] { 
                    "UPDATE GPS_BusinessType SET ", " CommBusinTypeId=", ToSqlLiteral(ClassID), ",", " AreaId=", ToSqlLiteral(AreaID), ",", 
                    " VisitDay=", ToSqlLiteral(VisitDay), ",", " Comment=", ToSqlLiteral(Comment), ",", " LevelId=", ToSqlLiteral(LevelID), ",", " XiWaMaxTime=", ToSqlLiteral(XiWaMaxTime), 
                    ",", " LastEDITDATE='", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 
                    "'", " WHERE BusinessTypeID=", ToSqlLiteral(BTypeID)
                });
            }
            else
            {
                // The INSERT stamps CreateDate rather than LastEDITDATE.
                sql = string.Concat(new string[] { 
                    "INSERT INTO GPS_BusinessType(BusinessTypeID,CommBusinTypeId,AreaId,VisitDay,Comment,LevelId,BillDate,VisitDate,XiWaMaxTime,CreateDate) values(", ToSqlLiteral(BTypeID), ",", ToSqlLiteral(ClassID), ",", ToSqlLiteral(AreaID), ",", ToSqlLiteral(VisitDay), 
                    ",", ToSqlLiteral(Comment), ",", ToSqlLiteral(LevelID), ",", ToSqlLiteral(BillDate), ",", ToSqlLiteral(VisitDate), ",", ToSqlLiteral(XiWaMaxTime), ",'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "')"
                 });
            }
            int num2 = new SqlDB().GetSqlDbConnection(DbName).ExecuteNonQuery(sql);
            // True only when at least one row was affected.
            if (num2 > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Longitude is stored in XiWaLongLati and Latitude in BXiWaLongLati.
        /// </summary>
        public bool savedata(string DbName, string btypeid, string Longitude, string Latitude)
        {
            // An empty Longitude returns false without touching the database; a null Longitude
            // passes this check and is stored as an empty string, and Latitude is never checked.
            if (Longitude != "")
            {
                StringBuilder sql1 = new StringBuilder();
                string sql2 = "";
                sql2 = "select XiWaLongLati from GPS_BusinessType where BusinessTypeID=" + ToSqlLiteral(btypeid) + "";
                DataTable dt = new SqlDB().GetSqlDbConnection(DbName).ExecuteDataSet(sql2).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    sql1.Append("UPDATE GPS_BusinessType SET XiWaLongLati=" + ToSqlLiteral(Longitude) + ",BXiWaLongLati=" + ToSqlLiteral(Latitude) + ",LastEDITDATE='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    sql1.Append(" WHERE BusinessTypeID=" + ToSqlLiteral(btypeid) + "");
                    int num = new SqlDB().GetSqlDbConnection(DbName).ExecuteNonQuery(sql1.ToString());
                    if (num > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    sql1.Append("INSERT INTO GPS_BusinessType (BusinessTypeID,XiWaLongLati,BXiWaLongLati,CreateDate)");
                    sql1.Append(" VALUES(" + ToSqlLiteral(btypeid) + "," + ToSqlLiteral(Longitude) + "," + ToSqlLiteral(Latitude) + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
                    int num2 = new SqlDB().GetSqlDbConnection(DbName).ExecuteNonQuery(sql1.ToString());
                    if (num2 > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any quote inside, so "a'b" becomes 'a''b' and
        /// null becomes ''.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
