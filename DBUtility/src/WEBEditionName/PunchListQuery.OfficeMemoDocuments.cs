using Holders;
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
	public partial class PunchListQuery : DBUtility.WEBEditionName.BaseWEBEditionName
	{
		public override DataTable GetMemoList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string state, string typeid, string DBName)
		{
			string s1 = "";
			if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
			{
				string[] t1 = new string[] { s1, " AND REMINDDATE>='", EscapeSqlLiteral(begindate), "' AND REMINDDATE<='", EscapeSqlLiteral(enddate), "'" };

				s1 = string.Concat(t1);
			}
			if (!string.IsNullOrEmpty(userid))
			{
				s1 = s1 + "USERID" + EscapeSqlLiteral(userid) + "'";
			}
			if (!string.IsNullOrEmpty(fullname))
			{
				s1 = s1 + "FULLNAME" + EscapeSqlLiteral(fullname) + "*";
			}
			if (!string.IsNullOrEmpty(state))
			{
				if (state == "0")
				{
					s1 = s1 + "STATE=0 OR (STATE IS NULL)";
				}
				else
				{
					s1 = s1 + "STATE=1";
				}
			}
			if (!string.IsNullOrEmpty(typeid))
			{
				s1 = s1 + "TYPEID" + EscapeSqlLiteral(typeid) + StringResources.GetString(18361);
			}
			count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(string.Format(StringResources.GetString(1871785) + s1, new object[IntConstants.Get(229332)]));
			return DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(1872253), pagesize, s1, page)).Tables[IntConstants.Get(229336)];
		}
		public override DataTable GetCusNoteList(int page, int pagesize, ref int count, string customerid, string DBName)
		{
			count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(SingleArgFormatter.Format(StringResources.GetString(495887), EscapeSqlLiteral(customerid)));
			return DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(496243), pagesize, EscapeSqlLiteral(customerid), page)).Tables[IntConstants.Get(229340)];
		}
		public override DataTable GetScheduleList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string DBName)
		{
			string s1 = "";
			if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
			{
				string[] t1 = new string[] { s1, StringResources.GetString(497415), EscapeSqlLiteral(begindate), StringResources.GetString(221000), EscapeSqlLiteral(enddate), StringResources.GetString(497458) };

				s1 = string.Concat(t1);
			}
			if (!string.IsNullOrEmpty(userid))
			{
				s1 = s1 + StringResources.GetString(497481) + EscapeSqlLiteral(userid) + "'";
			}
			if (!string.IsNullOrEmpty(fullname))
			{
				s1 = s1 + StringResources.GetString(497522) + EscapeSqlLiteral(fullname) + "*";
			}
			count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(string.Format(StringResources.GetString(497577) + s1, new object[IntConstants.Get(229388)]));
			return DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(497680), pagesize, s1, page)).Tables[IntConstants.Get(229392)];
		}
		public override int NewDocumentClassOrFiles(string type, string typeid, string parid, string classid, string loginid, string fileid, double filesize, string fileurl, string leveal, string fullname, string namepy, string DBName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (type == StringResources.GetString(499439))
			{
				string[] parts = new string[]
				{
					StringResources.GetString(499448), EscapeSqlLiteral(classid),
					StringResources.GetString(64599), EscapeSqlLiteral(loginid),
					StringResources.GetString(64599), DateTime.Now.ToString(StringResources.GetString(64649)),
					StringResources.GetString(64599), EscapeSqlLiteral(fileid),
					StringResources.GetString(32659), filesize.ToString(),
					StringResources.GetString(499710), EscapeSqlLiteral(fullname),
					StringResources.GetString(64599), EscapeSqlLiteral(fileurl),
					StringResources.GetString(64599), DateTime.Now.ToString(StringResources.GetString(64649)),
					StringResources.GetString(499715), DateTime.Now.ToString(StringResources.GetString(64649)),
					StringResources.GetString(222094)
				};
				stringBuilder.Append(string.Concat(parts));
			}
			else
			{
				string[] parts = new string[]
				{
					StringResources.GetString(499730), EscapeSqlLiteral(typeid),
					StringResources.GetString(64599), EscapeSqlLiteral(parid),
					StringResources.GetString(64599), EscapeSqlLiteral(leveal),
					StringResources.GetString(499964), EscapeSqlLiteral(fullname),
					StringResources.GetString(64599), EscapeSqlLiteral(namepy),
					StringResources.GetString(499715), DateTime.Now.ToString(StringResources.GetString(64649)),
					StringResources.GetString(322555)
				};
				stringBuilder.Append(string.Concat(parts));
				stringBuilder.Append(StringResources.GetString(499987) + EscapeSqlLiteral(parid) + StringResources.GetString(500157));
			}
			return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(stringBuilder.ToString());
		}
		public override int UpdateDocumentClass(string type, string operation, string typeid, string newname, string DBName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (type == StringResources.GetString(499439))
			{
			}
			else if (operation == StringResources.GetString(500192))
			{
				stringBuilder.Append(StringResources.GetString(499987) + EscapeSqlLiteral(typeid) + StringResources.GetString(500157));
			}
			else if (operation == StringResources.GetString(500199))
			{
				string[] parts = new string[]
				{
					StringResources.GetString(500212), EscapeSqlLiteral(newname),
					StringResources.GetString(500301), EscapeSqlLiteral(typeid),
					StringResources.GetString(500157)
				};
				stringBuilder.Append(string.Concat(parts));
			}
			return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(stringBuilder.ToString());
		}
#if false // repeat of PunchListQuery.UnfinishedAndCarLoadBills.cs (EscapeSqlLiteral): the copy there is built
		private static string EscapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
#endif
	}
}
