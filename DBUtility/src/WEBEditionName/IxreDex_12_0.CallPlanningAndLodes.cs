/*
 * Runs edition-specific queries and one update for customer sign-bill images, call planning and
 * lode records, each through a SQL helper fetched per call from DtHelper.GetWebSQLHelper. Inputs
 * are concatenated into resource SQL templates instead of being passed as parameters, and most
 * string inputs first go through EscapeSqlLiteral. The two paged methods run a count query and
 * then a page query built from the same filter fragments.
 */
using Holders;

namespace DBUtility.WEBEditionName
{
	public partial class IxreDex_12_0 : BaseWEBEditionName
	{
		/// <summary>
		/// text, text2 and text3 take the same customer ID and date range under different resource
		/// prefixes. text4 holds the employee filter, and text5 is added only when zero is null or
		/// empty. count is the row count of the full unpaged result.
		/// </summary>
		public override System.Data.DataTable GetCustomerSignBillImage(string btypeid, string etypeid, string begindate, string enddate, string zero, int page, int pagesize, ref int count, string DBName)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			string text5 = "";
			btypeid = EscapeSqlLiteral(btypeid);
			etypeid = EscapeSqlLiteral(etypeid);
			begindate = EscapeSqlLiteral(begindate);
			enddate = EscapeSqlLiteral(enddate);
			if (!string.IsNullOrEmpty(btypeid))
			{
				text = string.Concat(text, StringResources.GetString(616955), btypeid, StringResources.GetString(18361));
				text2 = string.Concat(text2, StringResources.GetString(616994), btypeid, StringResources.GetString(18361));
				text3 = string.Concat(text3, StringResources.GetString(617029), btypeid, StringResources.GetString(18361));
			}
			if (!string.IsNullOrEmpty(etypeid))
			{
				text4 = string.Concat(text4, StringResources.GetString(617066), etypeid, StringResources.GetString(18361));
			}
			if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
			{
				text = string.Concat(new string[]
				{
					text,
					StringResources.GetString(617099),
					begindate,
					StringResources.GetString(617156),
					enddate,
					StringResources.GetString(221033)
				});
				text2 = string.Concat(new string[]
				{
					text2,
					StringResources.GetString(617189),
					begindate,
					StringResources.GetString(617156),
					enddate,
					StringResources.GetString(221033)
				});
				text3 = string.Concat(new string[]
				{
					text3,
					StringResources.GetString(617242),
					begindate,
					StringResources.GetString(366979),
					enddate,
					StringResources.GetString(18361)
				});
			}
			if (string.IsNullOrEmpty(zero))
			{
				text5 = string.Concat(text5, StringResources.GetString(617295));
			}
			DbHelperSQL sqlHelper = DtHelper.GetWebSQLHelper(DBName);
			// The outer Format has no arguments but still parses braces. If the inner result
			// contains an unescaped brace, for example from an input value, it throws
			// FormatException.
			count = sqlHelper.Query(string.Format(string.Format(StringResources.GetString(3256008), new object[]
			{
				text,
				text3,
				text2,
				text4,
				text5
			}), new object[0])).Tables[0].Rows.Count;

			DbHelperSQL mySqlHelper = DtHelper.GetWebSQLHelper(DBName);
			// pagesize and page fill indexes 0 and 5. The four filter fragments appear twice, and
			// text5 appears once at the end.
			return mySqlHelper.Query(string.Format(StringResources.GetString(3261914), new object[]
			{
				pagesize,
				text,
				text3,
				text2,
				text4,
				page,
				text,
				text3,
				text2,
				text4,
				text5
			})).Tables[0];
		}

		/// <summary>
		/// The date is inserted twice into a single statement. The method returns whatever the
		/// helper's ExecuteSql returns for it.
		/// </summary>
		public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
		{
			billid = EscapeSqlLiteral(billid);
			etypeid = EscapeSqlLiteral(etypeid);
			date = EscapeSqlLiteral(date);
			name = EscapeSqlLiteral(name);
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append(string.Concat(new string[]
			{
				StringResources.GetString(635262),
				etypeid,
				StringResources.GetString(635347),
				name,
				StringResources.GetString(635374),
				date,
				StringResources.GetString(635399),
				date,
				StringResources.GetString(635422),
				billid,
				StringResources.GetString(518541)
			}));
			return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(stringBuilder.ToString());
		}

		public override System.Data.DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
		{
			billid = EscapeSqlLiteral(billid);
			customerid = EscapeSqlLiteral(customerid);
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append(string.Concat(new string[]
			{
				StringResources.GetString(635455),
				billid,
				StringResources.GetString(635566),
				customerid,
				StringResources.GetString(18361)
			}));
			return DtHelper.GetWebSQLHelper(DBName).Query(stringBuilder.ToString()).Tables[0];
		}

		/// <summary>
		/// where is wrapped in a resource prefix and suffix only when it is non-empty, and the same
		/// fragment goes into both the count query and the page query.
		/// </summary>
		public override System.Data.DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string where, string DBName)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("");
			if (!string.IsNullOrEmpty(where))
			{
				stringBuilder.Append(string.Concat(StringResources.GetString(635603), where, StringResources.GetString(160663)));
			}
			string sql = string.Concat(StringResources.GetString(635646), (stringBuilder != null) ? stringBuilder.ToString() : "");
			// The cast unboxes the scalar, so the count query must return an int. A null result or
			// another numeric type throws.
			count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(sql);
			System.Text.StringBuilder stringBuilder2 = new System.Text.StringBuilder();
			// As above, this argument-less Format still parses braces in the concatenated text,
			// including any that appear in where.
			stringBuilder2.Append(string.Format(string.Concat(new string[]
			{
				StringResources.GetString(151751),
				pagesize.ToString(),
				StringResources.GetString(635767),
				(stringBuilder != null) ? stringBuilder.ToString() : null,
				StringResources.GetString(635945),
				page.ToString(),
				StringResources.GetString(636006),
				(stringBuilder != null) ? stringBuilder.ToString() : null,
				StringResources.GetString(636113)
			}), new object[0]));
			return DtHelper.GetWebSQLHelper(DBName).Query(stringBuilder2.ToString()).Tables[0];
		}

		/// <summary>
		/// lodeName takes precedence, and lodecode is checked only when the name is empty. With
		/// both empty, the method returns 0 without querying. Otherwise it returns the number of
		/// matching rows, so any value above zero means a match exists.
		/// </summary>
		public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
		{
			string sql = "";
			lodeName = EscapeSqlLiteral(lodeName);
			lodecode = EscapeSqlLiteral(lodecode);
			if (!string.IsNullOrEmpty(lodeName))
			{
				sql = string.Concat(StringResources.GetString(636648), lodeName, StringResources.GetString(18361));
			}
			else
			{
				if (!string.IsNullOrEmpty(lodecode))
				{
					sql = string.Concat(StringResources.GetString(636769), lodecode, StringResources.GetString(18361));
				}
			}
			if (string.IsNullOrEmpty(sql))
			{
				return 0;
			}
			System.Data.DataTable dataTable = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[0];
			return dataTable.Rows.Count;
		}
	}
}
