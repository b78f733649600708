using System;
using System.Data;
using System.Linq;
using System.Text;
namespace DBUtility.WEBEditionName
{
	public partial class IxreDex_12_0 : BaseWEBEditionName
	{
#if false // repeat of IxreDex_12_0.MaterialImageDetails.cs (EscapeSqlValue): the copy there is built
		/// <summary>
		/// Doubles single quotes so a value stays inside its quoted SQL literal. Null passes
		/// through, and string.Format or interpolation then writes it as an empty string.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
#endif

		public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
		{
			string cmdText = LimitType.Replace("beizhu1", "红旗");
			cmdText = "'" + cmdText + "'";
			string strSql = string.Format("  insert into SysLimitTypeGroupSet( LimitId,GroupId ) values ( '{0}','{1}' )   ", EscapeSqlValue(LimitValue), EscapeSqlValue(LimitId), cmdText);
			return SQLHelper.SqlOptionData(XYGLConstant.GetSingletonDBHelper(DBName), strSql) > 0;
		}

		public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
		{
			string strCount = "select count(1) from SysPtypeGroup where typeid='1'";
			count = Convert.ToInt32(SQLHelper.GetSingle(XYGLConstant.GetSingletonDBHelper(DBName), strCount));
			// Paging is zero-based: rows after pagesize*page are returned, capped at 1000. For
			// example, pagesize 20 and page 2 skip 40 rows and start at row 41. The count covers
			// every typeid '1' group, not just this page.
			string strWhere = string.Format(" select top 1000 * from   (select ROW_NUMBER() OVER(ORDER BY  t1.detailedtime desc) AS rownumber, *   from SysPtypeGroup as t1 where typeid='1' )     as temptable where rownumber>{0}*{1} ", pagesize, page);
			return SQLHelper.GetDataSet(XYGLConstant.GetSingletonDBHelper(DBName), strWhere).Tables[0];
		}

		public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
		{
			string strCount = string.Format("select count(1) from SysPtypeGroupSet where ptypecode='{0}' ", EscapeSqlValue(PtypeCode));
			count = Convert.ToInt32(SQLHelper.GetSingle(XYGLConstant.GetSingletonDBHelper(DBName), strCount));
			// Same zero-based offset as the group list, but with no top limit, so every member
			// after the offset comes back.
			string strWhere = string.Format(" select  *  from   (select ROW_NUMBER() OVER(ORDER BY  t1.id desc) AS rownumber, *  from SysPtypeGroupSet as t1 where ptypecode='{2}' )     as temptable where rownumber>{0}*{1} ", pagesize, page, EscapeSqlValue(PtypeCode));
			return SQLHelper.GetDataSet(XYGLConstant.GetSingletonDBHelper(DBName), strWhere).Tables[0];
		}

		public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
		{
			string strSql = " select * from SysPtypeGroup where (ptypecode='" + EscapeSqlValue(ptypeCode) + "'  or ptypename='" + EscapeSqlValue(ptypeName) + "')";
			return Convert.ToInt32(SQLHelper.GetSingle(XYGLConstant.GetSingletonDBHelper(DBName), strSql)) > 0;
		}

		public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
		{
			string cmdText = " insert into  SysPtypeGroup values ( '{0}' , '{1}' , '{2}'  , '{3}' , '{4}' )";
			object[] parms = new object[] {
				EscapeSqlValue(ptypeCode), 
				EscapeSqlValue(ptypeName), 
				1, 
				EscapeSqlValue(comment), 
				null
			};
			// The timestamp is written with the current culture's DateTime.ToString format. The
			// literal 1 before it is the typeid that the group list and the edit check filter on.
			parms[4] = DateTime.Now.ToString();
			string strSql = string.Format(cmdText, parms);
			return SQLHelper.SqlOptionData(XYGLConstant.GetSingletonDBHelper(DBName), strSql) > 0;
		}

		public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
		{
			// Leaves out the row being edited, so saving a group with its own code or name is not
			// reported as a duplicate. Only typeid '1' groups are checked.
			string strSql = " select * from SysPtypeGroup where (ptypecode='" + EscapeSqlValue(ptypeCode) + "'  or ptypename='" + EscapeSqlValue(ptypeName) + "') and typeid='1' and id!='" + EscapeSqlValue(ptypeId) + "'";
			return Convert.ToInt32(SQLHelper.GetSingle(XYGLConstant.GetSingletonDBHelper(DBName), strSql)) > 0;
		}

		public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
		{
			string strSql = "update SysPtypeGroup set ptypecode='{0}' ,ptypename='{1}' ,beizhu='{2}' where id='{3}'";
			object[] parms = new object[] {
				EscapeSqlValue(ptypeCode), 
				EscapeSqlValue(ptypeName), 
				EscapeSqlValue(comment), 
				EscapeSqlValue(ptypeId)
			};
			string cmdText = string.Format(strSql, parms);
			return SQLHelper.SqlOptionData(XYGLConstant.GetSingletonDBHelper(DBName), cmdText) > 0;
		}

		public override bool DelPtypeGroup(string ptypeId, string DBName)
		{
			// The group and its member rows go out in one command text, so both deletes run in a
			// single batch.
			string strcmd = " delete  from   SysPtypeGroup where id='" + EscapeSqlValue(ptypeId) + "'  ";
			// Members are matched by ptypeid, the group's id, not by ptypecode.
			strcmd = strcmd + "  delete  from   SysPtypeGroupSet where ptypeid='" + EscapeSqlValue(ptypeId) + "'  ";
			return SQLHelper.SqlOptionData(XYGLConstant.GetSingletonDBHelper(DBName), strcmd) > 0;
		}

		public override DataTable GetFastCommodities(string DBName)
		{
			StringBuilder sblisCMD = new StringBuilder();
			// The row with fastcode '00' is always left out of the quick-pick list.
			sblisCMD.Append($"  select * from  SysFastCommodities   where fastcode !='00'   ");
			return SQLHelper.GetDataSet(XYGLConstant.GetSingletonDBHelper(DBName), sblisCMD.ToString()).Tables[0];
		}

		public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
		{
			string cmdText = string.Format("  delete   from SysPtypeGroupSet where ptypeid='" + EscapeSqlValue(ptypeId) + "' and typeid='" + EscapeSqlValue(typeid) + "'");
			return SQLHelper.SqlOptionData(XYGLConstant.GetSingletonDBHelper(DBName), cmdText) > 0;
		}

		public override int DelCollection(string nub, string DBName)
		{
			StringBuilder sblisCMD = new StringBuilder();
			// Saved quick-pick rows are identified by their detailedtime value. The result is the
			// affected-row count.
			sblisCMD.Append($"  delete  from  SysFastCommodities  where detailedtime='{EscapeSqlValue(nub)}'  ");
			return SQLHelper.SqlOptionData(XYGLConstant.GetSingletonDBHelper(DBName), sblisCMD.ToString());
		}

		public override int RepeatLoginID(string LoginID, string DBName)
		{
			StringBuilder sblisCMD = new StringBuilder();
			// Only person rows with personid '00' are searched. The caller gets the number of
			// matches, so 0 means the login is free.
			sblisCMD.Append($"   select memberid  from person where LoginID='{EscapeSqlValue(LoginID)}' and personid='00'     ");
			return SQLHelper.GetDataSet(XYGLConstant.GetSingletonDBHelper(DBName), sblisCMD.ToString()).Tables[0].Rows.Count;
		}

		public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
		{
			string strCount = $"select count(1) from syscheckautosetting";
			count = Convert.ToInt32(SQLHelper.GetSingle(XYGLConstant.GetSingletonDBHelper(DBName), strCount));
			StringBuilder sblisCMD = new StringBuilder();
			// Returns pagesize rows after dropping the first page*pagesize member ids in
			// autotime-descending order. For example, page 2 with pagesize 10 drops 20 ids. The
			// outer and inner queries must keep the same join, filter and order, or pages will
			// overlap or skip rows.
			sblisCMD.Append(string.Format("   select top {0} * from  ( SELECT auto.membername,auto.memberid,syscheckautosetting.autotime FROM (select memberid ,membername from member where classify = '2')as auto left join syscheckautosetting on syscheckautosetting.memberid = auto.memberid ) as temptable where MemberId not in ( select top ({1} * {0}) temptable.memberid from (SELECT auto.membername AS membername, auto.memberid AS memberid, syscheckautosetting.autotime AS autotime  FROM (SELECT memberid ,membername FROM member WHERE classify = '2') AS auto LEFT JOIN syscheckautosetting ON syscheckautosetting.memberid = auto.memberid) as temptable ORDER BY autotime DESC )    ORDER BY autotime DESC ", pagesize, page));
			return SQLHelper.GetDataSet(XYGLConstant.GetSingletonDBHelper(DBName), sblisCMD.ToString()).Tables[0];
		}

		public override DataTable GetALLAutoCheckInList(string DBName)
		{
			StringBuilder sblisCMD = new StringBuilder();
			// Every classify '2' member is listed, even one with no setting row; its autotime is
			// then null.
			sblisCMD.Append($"   SELECT  auto.membername AS membername , auto.memberid AS memberid,syscheckautosetting.autotime AS autotime  FROM (select memberid ,membername from member where classify = '2')as  auto left join syscheckautosetting on syscheckautosetting.memberid = auto.memberid  ORDER BY autotime DESC   ");
			return SQLHelper.GetDataSet(XYGLConstant.GetSingletonDBHelper(DBName), sblisCMD.ToString()).Tables[0];
		}

		public override DataTable GetTimeSpanSign(string DBName)
		{
			StringBuilder sblisCMD = new StringBuilder();
			// Newest setting first.
			sblisCMD.Append($"   select * from syscheckautosetting  order by detailedtime desc  ");
			return SQLHelper.GetDataSet(XYGLConstant.GetSingletonDBHelper(DBName), sblisCMD.ToString()).Tables[0];
		}

		public override int UpdateTimeSpanSign(string tine, string DBName)
		{
			StringBuilder sblisCMD = new StringBuilder();
			// Changes only the row whose membername is '执行间隔'. If that row is missing, nothing is
			// inserted and 0 rows are affected.
			sblisCMD.Append($"   update syscheckautosetting set autotime = '{EscapeSqlValue(tine)}'  where membername = '执行间隔'  ");
			return SQLHelper.SqlOptionData(XYGLConstant.GetSingletonDBHelper(DBName), sblisCMD.ToString());
		}

		public override DataTable GetTimeset(string DBName)
		{
			StringBuilder sblisCMD = new StringBuilder();
			sblisCMD.Append($"   select * from syscheckautosetting  where membername='执行间隔'  ");
			return SQLHelper.GetDataSet(XYGLConstant.GetSingletonDBHelper(DBName), sblisCMD.ToString()).Tables[0];
		}

		public override int UpdateTimeset(string tine, string DBName)
		{
			StringBuilder sblisCMD = new StringBuilder();
			// Same update as UpdateTimeSpanSign, on the same '执行间隔' row.
			sblisCMD.Append($"   update syscheckautosetting set autotime = '{EscapeSqlValue(tine)}' where membername = '执行间隔'  ");
			return SQLHelper.SqlOptionData(XYGLConstant.GetSingletonDBHelper(DBName), sblisCMD.ToString());
		}
	}
}
