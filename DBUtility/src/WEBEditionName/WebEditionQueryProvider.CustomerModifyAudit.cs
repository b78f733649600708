/*
 * Builds SQL text for customer-modification records and related customer and login lookups, then
 * runs it through the web SQL helper chosen by the database name. Query methods return one table
 * of the result set, picked by a constant index. Write methods return the int from ExecuteSql.
 * Most caller values pass through EscapeSql and are joined between fixed resource fragments, so
 * where a value lands depends on the fragments around it. The methods share no state, and each
 * call fetches its own helper.
 */
using System;
using System.Data;
using System.Text;
using Holders;
namespace DBUtility.WEBEditionName
{
	internal partial class WebEditionQueryProvider : BaseWEBEditionName
	{
		/// <summary>
		/// Each optional filter appends its own fragment to strWhere in a fixed order. strWhere is
		/// then placed between two fixed fragments in the last append, so every fragment must chain
		/// onto the one before it.
		/// </summary>
		public override DataTable GetModifyCustomerList(string datatype, string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
		{
			DataTable result = new DataTable();
			string strWhere = string.Empty;
			StringBuilder strSql = new StringBuilder();
			// A filter is used only when its emptiness flag (1 for null or empty, 0 otherwise)
			// equals the constant it is compared with. The same test repeats for each parameter
			// below.
			if ((string.IsNullOrEmpty(datatype) ? 1 : 0) == IntConstants.Get(101528))
			{
				strWhere = strWhere + StringResources.GetString(587670) + EscapeSql(datatype) + StringResources.GetString(18361);
			}
			if ((string.IsNullOrEmpty(uploadliginid) ? 1 : 0) == IntConstants.Get(101532))
			{
				strWhere = strWhere + StringResources.GetString(587705) + EscapeSql(uploadliginid) + StringResources.GetString(18361);
			}
			if ((string.IsNullOrEmpty(shnehezt) ? 1 : 0) == IntConstants.Get(101536))
			{
				// For this filter and the next, the value never enters the SQL. A trimmed value
				// equal to the resource string picks one fixed fragment, and any other value that
				// passed the test picks the other.
				if (shnehezt.Trim() == StringResources.GetString(22588))
				{
					strWhere = strWhere + StringResources.GetString(587738);
				}
				else
				{
					strWhere = strWhere + StringResources.GetString(587773);
				}
			}
			if ((string.IsNullOrEmpty(uploadzt) ? 1 : 0) == IntConstants.Get(101540))
			{
				if (uploadzt.Trim() == StringResources.GetString(22588))
				{
					strWhere = strWhere + StringResources.GetString(587808);
				}
				else
				{
					strWhere = strWhere + StringResources.GetString(587845);
				}
			}
			if ((string.IsNullOrEmpty(loginUser) ? 1 : 0) == IntConstants.Get(101544))
			{
				strWhere = strWhere + StringResources.GetString(587882) + EscapeSql(loginUser) + StringResources.GetString(18361);
			}
			if ((string.IsNullOrEmpty(stardate) ? 1 : 0) == IntConstants.Get(101548))
			{
				// The two date bounds close with a different suffix from the text filters above.
				strWhere = strWhere + StringResources.GetString(587923) + EscapeSql(stardate) + StringResources.GetString(28787);
			}
			if ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(101552))
			{
				strWhere = strWhere + StringResources.GetString(587962) + EscapeSql(enddate) + StringResources.GetString(28787);
			}
			if ((string.IsNullOrEmpty(customerId) ? 1 : 0) == IntConstants.Get(101556))
			{
				strWhere = strWhere + StringResources.GetString(588001) + EscapeSql(customerId) + StringResources.GetString(18361);
			}
			// The statement is built from fixed fragments. Only strWhere carries caller values.
			strSql.Append(StringResources.GetString(1916741));
			strSql.Append(StringResources.GetString(588940));
			strSql.Append(StringResources.GetString(1917755));
			strSql.Append(StringResources.GetString(589658));
			strSql.Append(StringResources.GetString(1918275) + strWhere + StringResources.GetString(590335));
			// Convert.ToString on the StringBuilder yields its text. The table index comes from a
			// constant.
			result = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(strSql)).Tables[IntConstants.Get(101560)];
			return result;
		}
		public override int DeleteModifyBtype(string id, string DBName)
		{
			// id fills the template's placeholder as the only formatted value, and the int result
			// of ExecuteSql is returned as is.
			string sql = string.Format(StringResources.GetString(591136), id);
			return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
		}
		public override DataTable GetUpdateCustomerImage(string id, string DBName)
		{
			// id is escaped once and then placed three times between fixed fragments, so every
			// slot holds the same value.
			id = EscapeSql(id);
			string[] valueList = new string[IntConstants.Get(101564)];
			valueList[IntConstants.Get(101568)] = StringResources.GetString(1918793);
			valueList[IntConstants.Get(101572)] = id;
			valueList[IntConstants.Get(101576)] = StringResources.GetString(1919029);
			valueList[IntConstants.Get(101580)] = id;
			valueList[IntConstants.Get(101584)] = StringResources.GetString(1919285);
			valueList[IntConstants.Get(101588)] = id;
			valueList[IntConstants.Get(101592)] = StringResources.GetString(18361);
			string strSql = string.Concat(valueList);
			return DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[IntConstants.Get(101596)];
		}
		public override DataTable UpdateBtypeModify(string typeid, string DBName)
		{
			DataTable result = new DataTable();
			StringBuilder strSql = new StringBuilder();
			// This is a fixed multi-part query. Its only caller value is the escaped typeid, which
			// is appended inside the final fragment pair.
			strSql.Append(StringResources.GetString(1919539));
			strSql.Append(StringResources.GetString(1919837));
			strSql.Append(StringResources.GetString(592051));
			strSql.Append(StringResources.GetString(1920323));
			strSql.Append(StringResources.GetString(589658));
			strSql.Append(StringResources.GetString(1920835));
			strSql.Append(StringResources.GetString(1921063));
			strSql.Append(StringResources.GetString(593298));
			strSql.Append(StringResources.GetString(593387));
			strSql.Append(StringResources.GetString(593502));
			strSql.Append(StringResources.GetString(593615) + EscapeSql(typeid) + StringResources.GetString(18361));
			result = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(strSql)).Tables[IntConstants.Get(101600)];
			return result;
		}
		public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string btypeClass, string btypeArea, string Etypeid, string VisitDay, string ARCredit, string DBName)
		{
			// The timestamp is taken once per call and formatted with a resource format string, so
			// every value in one save shares it.
			DateTime currentDateTime = DateTime.Now;
			string strCurrentDateTime = currentDateTime.ToString(StringResources.GetString(115449));
			string strSql = StringResources.GetString(593664);
			// Slot positions come from constants, so the mapping to the template's numbered
			// placeholders is set by those indexes, not by the order of the method's arguments.
			object[] values = new object[IntConstants.Get(101604)];
			values[IntConstants.Get(101608)] = newPerson;
			values[IntConstants.Get(101612)] = newTel;
			values[IntConstants.Get(101616)] = newAddress;
			values[IntConstants.Get(101620)] = typeid;
			values[IntConstants.Get(101624)] = newPhone;
			values[IntConstants.Get(101628)] = btypeName;
			values[IntConstants.Get(101632)] = strCurrentDateTime;
			values[IntConstants.Get(101636)] = Etypeid;
			values[IntConstants.Get(101640)] = btypeClass;
			values[IntConstants.Get(101644)] = btypeArea;
			values[IntConstants.Get(101648)] = VisitDay;
			values[IntConstants.Get(101652)] = ARCredit;
			// Every string slot, the timestamp included, is escaped before formatting. A null slot
			// stays null, and string.Format renders it as empty text.
			for (int i = 0; i < values.Length; i++)
			{
				string text = values[i] as string;
				if (text != null)
				{
					values[i] = EscapeSql(text);
				}
			}
			string sql = string.Format(strSql, values);
			return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
		}
		public override DataTable GetLoginUserList(string DbName)
		{
			string strSql = StringResources.GetString(1921335);
			return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(101656)];
		}
		public override DataTable GetAllLinesTemplateForSelect(string DbName, string loginUser)
		{
			// loginUser is escaped and placed between the query text and the closing fragment.
			string strSql = StringResources.GetString(594352) + EscapeSql(loginUser) + StringResources.GetString(18361);
			return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(101660)];
		}
		public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
		{
			string strWhere = "";
			// Without parid a default clause is used. With parid, a parent clause holds the
			// escaped value.
			if (string.IsNullOrEmpty(parid))
			{
				strWhere = StringResources.GetString(1921577);
			}
			else
			{
				strWhere = StringResources.GetString(594533) + EscapeSql(parid) + StringResources.GetString(18361);
			}
			// A nameORcode that passes the test replaces the parent clause rather than adding to
			// it, and selType picks the template. An unmatched selType keeps the parent clause.
			if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == IntConstants.Get(101664))
			{
				nameORcode = EscapeSql(nameORcode);
				if (selType == StringResources.GetString(22588))
				{
					strWhere = StringResources.GetString(594566) + nameORcode + StringResources.GetString(594615);
				}
				else if (selType == StringResources.GetString(114708))
				{
					strWhere = StringResources.GetString(594652) + nameORcode + StringResources.GetString(594701);
				}
				else if (selType == StringResources.GetString(114722))
				{
					strWhere = StringResources.GetString(594736) + nameORcode + StringResources.GetString(594701);
				}
				else if (selType == StringResources.GetString(24680))
				{
					strWhere = StringResources.GetString(594787) + nameORcode + StringResources.GetString(594701);
				}
				else if (selType == StringResources.GetString(114747))
				{
					strWhere = StringResources.GetString(594838) + nameORcode + StringResources.GetString(594701);
				}
			}
			string[] eid = new string[IntConstants.Get(101668)];
			eid[IntConstants.Get(101672)] = StringResources.GetString(1921614);
			eid[IntConstants.Get(101676)] = strWhere;
			eid[IntConstants.Get(101680)] = StringResources.GetString(596535);
			// page works as a row offset, not a page number. The lower bound is page plus a
			// constant and the upper bound is page plus pagesize: page 20 with pagesize 10 gives
			// an upper bound of 30.
			int offsetIndex = IntConstants.Get(101684);
			int num = page + IntConstants.Get(101688);
			eid[offsetIndex] = num.ToString();
			eid[IntConstants.Get(101692)] = StringResources.GetString(230883);
			int fetchIndex = IntConstants.Get(101696);
			num = page + pagesize;
			eid[fetchIndex] = num.ToString();
			string strSql = string.Concat(eid);
			return DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[IntConstants.Get(101700)];
		}
	}
}
