/*
 * Answers attendance-rule questions for a team by building a query through DbStr.g, running it on
 * DbConnection.spConn2 and reducing the first returned row to a yes/no answer or returning the
 * table. Most methods fill a parameter array from Mob_Utils._Substrings and pass it with DbName.
 * GetAttendanceTeamList instead passes its whole request model as XML. Only ifloginids catches
 * exceptions, so query or parse failures in the other methods reach the caller.
 */
using System;
using System.Data;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    public partial class Belrator_UserKaoQin
    {

        public bool ifweeks(string DbName, string weeks, string TeamID) 
		{ 
            bool ret = false;
            string wifi = "1";//先查寻wifi 是否开启 				
			string sql2 = DbStr.g(DbName, new string[]{"15","3","",TeamID,"",wifi,"","0","1"});
			DataTable dt=DBManager.Query(DbConnection.spConn2, sql2, "");
			// With no matching row the result stays false; otherwise the stored Weeks value is
			// matched against the requested weeks by StringManager.formatweeks.
			if(dt.Rows.Count>0)
			{
				if(StringManager.formatweeks(dt.Rows[0]["Weeks"].ToString(),weeks))
				{
					ret=true;
				}
				else
				{
					ret=false;
				}
			}
            return ret;
        }

        public bool ifdates(string DbName, string weeks, string TeamID) 
		{ 
            bool ret = false;
            string[] p = Mob_Utils._Substrings("0"); //初始化
            p[0] = "29";
            p[1] = weeks;
            p[2] = "";
            p[3] = TeamID;
            p[4] = "1";
            string sql2 = DbStr.g(DbName, p);
			DataTable dt=DBManager.Query(DbConnection.spConn2, sql2, "");
			if(dt.Rows.Count>0)
			{
				// Today is turned into a date-only value by formatting and reparsing, then checked
				// inclusively against StartTime and EndTime. If StartTime is 2024-05-01 and
				// EndTime is 2024-05-03, any day from the 1st through the 3rd passes. An
				// unparseable or empty column throws here.
				if(DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"))>=DateTime.Parse(dt.Rows[0]["StartTime"].ToString())&&DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"))<=DateTime.Parse(dt.Rows[0]["EndTime"].ToString()))
				{
					ret=true;
				}
				else
				{
					ret=false;
				}
			}
            return ret;
        }

        public bool ifdatesjiaban(string DbName, string weeks, string TeamID) 
		{ 
			bool ret = false;
            string[] p = Mob_Utils._Substrings("0"); //初始化
            p[0] = "29";
            p[1] = weeks;
            // This is the same check as ifdates except for this parameter, which ifdates leaves
            // empty.
            p[2] = "1";
            p[3] = TeamID;
            p[4] = "1";
            string sql2 = DbStr.g(DbName, p);
			DataTable dt=DBManager.Query(DbConnection.spConn2, sql2, "");
			if(dt.Rows.Count>0)
			{
				if(DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"))>=DateTime.Parse(dt.Rows[0]["StartTime"].ToString())&&DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"))<=DateTime.Parse(dt.Rows[0]["EndTime"].ToString()))
				{
					ret=true;
				}
				else
				{
					ret=false;
				}
			}
            return ret;
        }

        public bool ifloginids(string DbName, string id, string TeamID) 
		{ 
			try
			{
                string[] p = Mob_Utils._Substrings("0"); //初始化
                p[0] = "28";
                p[1] = id;
                p[2] = "3";
                p[3] = TeamID;
                p[4] = "1";
                string sql = DbStr.g(DbName, p);
				DataTable dt=DBManager.Query(DbConnection.spConn2,sql,"");
				// The answer comes from the scalar result being positive. Any exception, including
				// from the query, yields false rather than propagating.
				if(DBManager.ExecuteScalar(DbConnection.spConn2, sql,"")>0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception)
			{
				return false; 
			}
        }
        public bool GetIfQian(string DbName, string date, string login, string signtype, string TeamID, string TimeID)
        {
            bool is_editCold = false;
            string[] p = Mob_Utils._Substrings("0"); //初始化
            p[0] = "34";
            p[1] = login; //登录id
            p[2] = "28";
            p[3] = date; // 日期
            p[4] = "46";
            // The remaining parameters narrow the lookup to the given team and time slot.
            p[5] = signtype; // 1为签到 2为签退
            p[6] = "3";
            p[7] = TeamID;
            p[8] = "40";
            p[9] = TimeID;
            p[10] = "1";
            string sql1 = DbStr.g(DbName, p);
            DataTable dt1 = DBManager.Query(DbConnection.spConn2, sql1, "");
            if (dt1.Rows.Count > 0)
            {
                // The answer is true only when the first row's ShiJian value converts to 2. A
                // missing row or any other value gives false.
                if (IntHelper.toInt(dt1.Rows[0]["ShiJian"].ToString())==2)
                {
                    is_editCold = true;
                }
            }
            return is_editCold;
        }

        public DataTable GetLoginid(string DbName, string phonenum, string date)
        {
            DataTable dt2 = new DataTable();
            string[] p = Mob_Utils._Substrings("0"); //初始化
            p[0] = "24";
            p[1] = phonenum;
            p[2] = "37";
            p[3] = date;
            p[4] = "1";
            string sql = DbStr.g(DbName, p);
            dt2 = DBManager.Query(DbConnection.spConn2, sql, "");
            return dt2;
        }
        public DataTable GetAttendanceTeamList(Model.JsonClass.GetAttendanceTeamListModel model)
        {
            // The model, including its DbName, is serialized whole into the condition string, so
            // every public field it carries becomes part of the query input.
            string xmlCondition = XmlHelper.Serializer(typeof(Model.JsonClass.GetAttendanceTeamListModel), model);

            return DBManager.Query(DbConnection.spConn2, DbStr.g(model.DbName, xmlCondition), "");
        }
    }
}
