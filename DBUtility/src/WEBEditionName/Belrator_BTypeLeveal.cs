/*
 * Builds SQL text for the BTypeLeveal table of a SQLite database chosen per call by name, and runs
 * it through SQLiteHelper to page, count, add, edit and soft-delete rows that form a hierarchy.
 * Caller-supplied strings go through Escape before being spliced into SQL, while integers are
 * formatted in directly. A child's TypeID is its parent's TypeID plus a three-digit sequence.
 * Deletion only sets State to 'D0', which the count in GetBTypeLevel leaves out.
 */
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
	public partial class Belrator_BTypeLeveal
	{
		public Belrator_BTypeLeveal()
		{
		}

		// 获取员工信息类别
		public DataTable GetBTypeLevel(string dBName, int pagesize, int page,string parID , out int count)
		{
			// page goes straight into OFFSET as a count of rows to skip and is not multiplied by
			// pagesize.
			string getOne = string.Format("select * from BTypeLeveal where ParentID='{0}' ORDER BY SortNo limit {1} OFFSET {2};", Escape(parID), pagesize, page);
			string getCount = string.Format("SELECT count(*) from BTypeLeveal where ParentID = '{0}' and State!='{1}';", Escape(parID),"D0");
			// The count query runs first, so the out parameter is set before the page is returned.
			count = Convert.ToInt32(SQLiteHelper.ExecuteScalar(SQLiteHelper.GetConnectionString(dBName), getCount));

			return SQLiteHelper.ExecuteTable(SQLiteHelper.GetConnectionString(dBName), getOne);
		}

		//增加关系
		public String AddBtypeLeveles(string dBName, string parentTypeID, string fullName, string userCode, string comment)
		{
			string qiftsql = string.Format("SELECT count(*) FROM BWorker WHERE WorkerID ='{0}' and State != '{1}'", Escape(userCode), "D0");
			if (Convert.ToInt32(SQLiteHelper.ExecuteScalar(SQLiteHelper.GetConnectionString(dBName), qiftsql)) > 0)
			{
				return "非存在员工";
			}
			else
			{
				string usernow = "";
				string soSql = string.Format("SELECT MAX(TypeCode) FROM BTypeLeveal WHERE ParentID = '{0}'", Escape(parentTypeID));
				// TypeCode holds the full derived ID, so MAX returns text such as '001002', which
				// Convert.ToInt32 reads as 1002 and then adds one to.
				int num = Convert.ToInt32(SQLiteHelper.ExecuteScalar(SQLiteHelper.GetConnectionString(dBName), soSql))+1;
				usernow = (usernow + num.ToString()).PadLeft(3, '0');
				// Only the last three digits are kept, after the parent ID. For example, parent
				// '001' and '1003' give tail '003' and new ID '001003'. A top-level row with
				// parent '' gets just the three digits.
				usernow = (parentTypeID == "" ? "" : parentTypeID) + usernow.Substring((usernow.Length - 3), 3);
				string usernow4 = GetSpellCode(fullName);
				// The timestamp comes from SQLite's local clock, not from .NET as in
				// DelBtypeLeveles.
				string dateNow =  Convert.ToString(SQLiteHelper.ExecuteScalar(SQLiteHelper.GetConnectionString(dBName), string.Format("SELECT datetime('now','localtime')")));
				// {0} fills both TypeID and TypeCode, which keeps the MAX lookup above working.
				// New rows start with State 'A0'.
				string sql = string.Format("INSERT INTO BTypeLeveal('TypeID', 'TypeCode','ParentID', 'TypeNo', 'FullName', 'SpellCode', 'Comment','DateTimeStamp','State') VALUES ('{0}','{0}','{1}','{2}','{3}','{4}','{5}','{6}','A0');", Escape(usernow), Escape(parentTypeID), Escape(userCode), Escape(fullName), Escape(usernow4), Escape(comment), Escape(dateNow));

				return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.GetConnectionString(dBName), sql) > 0 ? "success" : "fail";
			}
		}

		//拼音码
		public static string GetSpellCode(string CnStr)
		{
			string TempStr = "";

			int Len = CnStr.Length;


			for (int i = 0; i < Len; i++)

			{
				// Each character is converted on its own by GetCharSpellCode and the results are
				// joined in order.
				TempStr = TempStr + GetCharSpellCode(CnStr.Substring(i, 1));
			}

			return TempStr;
		}

		// 修改员工信息类别
		public string EditBtypeLeveles(string dBName, string typeID, string fullName, string userCode, string comment)
		{
			string qiftsql = string.Format("SELECT count(*) FROM BWorker WHERE WorkerID ='{0}' and State != 'D0'", Escape(userCode), Escape(typeID));
			if (Convert.ToInt32(SQLiteHelper.ExecuteScalar(SQLiteHelper.GetConnectionString(dBName), qiftsql)) > 0)
			{
				return "非存在员工";
			}
			else
			{
				string usernow4 = GetSpellCode(fullName);
				// TypeID, TypeCode and ParentID are not touched, so the row keeps its place in the
				// hierarchy.
				string sql = string.Format("update BTypeLeveal set TypeNo='{0}',FullName='{1}',SpellCode='{2}',Comment='{3}' where TypeID='{4}';", Escape(userCode),Escape(fullName),Escape(usernow4),Escape(comment),Escape(typeID));
				return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.GetConnectionString(dBName), sql) > 0 ? "success" : "fail";
			}
		}

		// 返回员工信息类别
		public string BackBtypeLevel(string dBName, string parid)
		{
			string getOne = string.Format("SELECT * from BTypeLeveal WHERE TypeID ='{0}'", Escape(parid));
			return Convert.ToString(SQLiteHelper.ExecuteScalar(SQLiteHelper.GetConnectionString(dBName), getOne));
		}

		//删除功能
		public bool DelBtypeLeveles(string dBName, string typeID)
		{
			// A soft delete: the row stays but gets State 'D0'. The stamp uses the same yyyy-MM-dd
			// HH:mm:ss shape as SQLite's datetime().
			string sql = string.Format("update BTypeLeveal set State='D0', DateTimeStamp='{1}' where TypeID='{0}';", Escape(typeID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.GetConnectionString(dBName), sql) > 0;
		}

		// 备用
		public DataTable GetBTypeLevelList(string selType,string nameORcode, int pagesize, int page,string parid,string DBName)
		{
			
			string wheres = "";
			if (string.IsNullOrEmpty(parid))
			{
				wheres = "";
			}
			else {
				// Here parid is a ParentID length, not an ID. '3' selects children of top-level
				// rows, and int.Parse throws on non-numeric text.
				wheres = string.Format("where LENGTH(ParentID)={0} ", int.Parse(parid.Trim()));
			}
			
			// A search term replaces the level filter instead of adding to it. 'c' searches
			// TypeCode, and any other selType searches FullName.
			if (!string.IsNullOrEmpty(nameORcode))
			{
				if (selType == "c")
				{
					wheres = string.Format("where ( TypeCode like '%{0}%' )", Escape(nameORcode));
				}
				else {
					wheres = string.Format("where ( FullName like '%{0}%' )", Escape(nameORcode));
				}
			}

			// The placeholders are out of order: {0} is pagesize, {1} the where clause and {2} the
			// offset.
			string getOne = string.Format("select * from BTypeLeveal {1} ORDER BY SortNo limit {0} OFFSET {2};",
				pagesize, wheres,page);

			return SQLiteHelper.ExecuteTable(SQLiteHelper.GetConnectionString( DBName),getOne);
		}

		public int GetBLCount(string selType, string nameORcode, string parid, string DBName)
		{
			string wherek = "";
			string wheres = "";
			if (string.IsNullOrEmpty(parid))
			{
				wheres = "";
			}
			else
			{
				wheres = string.Format("where LENGTH(ParentID)={0} ", int.Parse(parid.Trim()));
			}

			if (!string.IsNullOrEmpty(nameORcode))
			{

				if (selType == "c")
				{
					// For a search, 'c' matches TypeName and 'd' matches BankNo, both excluding
					// TypeCode '000'. Any other selType keeps the level filter.
					wheres = string.Format("where ( TypeName like '%{0}%' and TypeCode !='{1}')", Escape(nameORcode), "000");
				}
				else if (selType == "d")
				{
					wheres = string.Format("where (BankNo like '%{0}%' and TypeCode!='{1}')", Escape(nameORcode), "000");
				}
			}
			// wherek is empty, so the statement is the count plus the chosen where clause.
			string getOne = string.Concat(wherek, "select count(*) from BTypeLeveal ", wheres, " ");

			return Convert.ToInt32(SQLiteHelper.ExecuteScalar(SQLiteHelper.GetConnectionString(DBName), getOne));
		}

		public DataTable GetBTypeLevelBack(int pagesize, int page, string parid, string DBName)
		{
			// Filtering on one TypeID limits the page to rows carrying that exact ID.
			string getOne = string.Format("select * from BTypeLeveal WHERE TypeID = '{2}' ORDER BY SortNo limit {0} OFFSET {1};",
				pagesize, page, Escape(parid));

			return SQLiteHelper.ExecuteTable(SQLiteHelper.GetConnectionString(DBName), getOne);
		}

		public int GetBLCountBack(string parid, string DBName)
		{
			string wherek = "";

			string getOne = string.Format("select count(*) from BTypeLeveal WHERE TypeID = '{1}' {0} ", wherek,Escape(parid));

			return Convert.ToInt32(SQLiteHelper.ExecuteScalar(SQLiteHelper.GetConnectionString(DBName), getOne));

		}

		private static string Escape(string value)
		{
			// Doubling quotes keeps each value inside its SQL string literal. Null is returned
			// unchanged, and string.Format renders it as empty text.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
