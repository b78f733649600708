/*
 * Builds SQL from stored resource text and runs it against the account set named by DBName to
 * return check-table rows. GetCheckTableList wraps a SQL fragment from the caller in a stored
 * format. GetCheckTableListData makes several queries in turn. It first reads one stored value and
 * uses it to collect a delimited list (sFID). It turns that list and the optional Date, userID and
 * ktypeID values into two filter fragments. It reads a second value (PrcDate) that decides which
 * sub-query pieces are built. Finally it fills a large template with all the pieces and returns
 * the first result table.
 */
using System;
using System.Collections;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
	public partial class IxreDex_12_0 : BaseWEBEditionName
	{
			/// <summary>
			/// The sql argument goes into the resource format's placeholder unchanged, so the
			/// caller decides its content. Only the table at the constant index of the returned
			/// DataSet is handed back.
			/// </summary>
			override public DataTable GetCheckTableList(string sql, string DBName)
			{
				DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(3039911), sql)).Tables[IntConstants.Get(195488)];
				return dt;
			}

			override public DataTable GetCheckTableListData(string Date, string userID, string ktypeID, string DBName)
			{
				// The argument array is new, so every slot is null and any placeholders in the
				// resource format render as empty text.
				string sqlwhere = string.Format(StringResources.GetString(418662), new object[IntConstants.Get(195492)]);
				DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(sqlwhere).Tables[IntConstants.Get(195496)];

				string sFID = "";
				// The list is built only when the first query returns a row and that row's named
				// column is non-empty. Otherwise sFID stays "" and the filters below are built
				// around an empty list.
				if (dt.Rows.Count > IntConstants.Get(195500))
				{
					if ((string.IsNullOrEmpty(Convert.ToString(dt.Rows[IntConstants.Get(195504)][StringResources.GetString(382916)])) ? 1 : 0) == IntConstants.Get(195508))
					{
						// The stored value has one resource separator swapped for another before
						// it is placed between a prefix and a suffix. The format arguments are
						// again all null.
						sqlwhere = string.Format(StringResources.GetString(418836) + Convert.ToString(dt.Rows[IntConstants.Get(195512)][StringResources.GetString(382916)]).Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094), new object[IntConstants.Get(195516)]);
						dt = DtHelper.GetWebSQLHelper(DBName).Query(sqlwhere).Tables[IntConstants.Get(195520)];

						// This manual enumerator loop with a disposing finally behaves like a
						// foreach. Each non-empty value is appended followed by the separator, so
						// values A, "", B give "A<sep>B<sep>".
						IEnumerator rows = dt.Rows.GetEnumerator();
						try
						{
							while (rows.MoveNext())
							{
								DataRow dr = (DataRow)rows.Current;
								if ((string.IsNullOrEmpty(Convert.ToString(dr[StringResources.GetString(419024)])) ? 1 : 0) == IntConstants.Get(195524))
									sFID = sFID + Convert.ToString(dr[StringResources.GetString(419024)]) + StringResources.GetString(18350);
							}
						}
						finally
						{
							IDisposable disposable = rows as IDisposable;
							if (disposable != null)
								disposable.Dispose();
						}

						// Trims the char built from a constant off the end, which removes the
						// trailing separator left by the loop.
						char[] trimChars = new char[IntConstants.Get(195528)];
						trimChars[IntConstants.Get(195532)] = (char)IntConstants.Get(195536);
						sFID = sFID.TrimEnd(trimChars);
					}
				}

				string ModelPara0 = StringResources.GetString(2953148);
				string ModelPara1 = StringResources.GetString(2953364);
				string ModelPara2 = StringResources.GetString(2953583);
				string ModelPara3 = StringResources.GetString(2953799);
				string ModelPara4 = StringResources.GetString(2953949);

				string sqlwhere_other = "";
				string sqlwhere_N = "";

				// sqlwhere_other and sqlwhere_N receive the same text here and in every filter
				// below, so they stay identical while filling separate template slots.
				sqlwhere_other = sqlwhere_other + StringResources.GetString(1716110) + sFID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);
				sqlwhere_N = sqlwhere_N + StringResources.GetString(1716110) + sFID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);

				// Each optional filter is appended only when its argument is non-empty. The value
				// is placed directly between two resource fragments.
				if ((string.IsNullOrEmpty(Date) ? 1 : 0) == IntConstants.Get(195540))
				{
					sqlwhere_other = sqlwhere_other + StringResources.GetString(1810000) + Date + StringResources.GetString(28787);
					sqlwhere_N     = sqlwhere_N + StringResources.GetString(1810000) + Date + StringResources.GetString(28787);
				}
				if ((string.IsNullOrEmpty(userID) ? 1 : 0) == IntConstants.Get(195544))
				{
					sqlwhere_other = sqlwhere_other + StringResources.GetString(1716198) + userID + StringResources.GetString(28787);
					sqlwhere_N     = sqlwhere_N + StringResources.GetString(1716198) + userID + StringResources.GetString(28787);
				}
				if ((string.IsNullOrEmpty(ktypeID) ? 1 : 0) == IntConstants.Get(195548))
				{
					sqlwhere_other = sqlwhere_other + StringResources.GetString(419541) + ktypeID + StringResources.GetString(28787);
					sqlwhere_N     = sqlwhere_N + StringResources.GetString(419541) + ktypeID + StringResources.GetString(28787);
				}

				// PrcDate keeps its default resource value unless this query returns a row. In
				// that case it takes the first row's named column.
				string sqlwhere_sqlPrice = string.Format(StringResources.GetString(419086), new object[IntConstants.Get(195552)]);

				dt = DtHelper.GetWebSQLHelper(DBName).Query(sqlwhere_sqlPrice).Tables[IntConstants.Get(195556)];

				string PrcDate = StringResources.GetString(64526);

				if (dt.Rows.Count > IntConstants.Get(195560))
				{
					PrcDate = Convert.ToString(dt.Rows[IntConstants.Get(195564)][StringResources.GetString(382916)]);
				}

				string UserName = "";
				string ModifierName = "";
				string ApproverName = "";
				string ManagerName  = "";
				string PrintName    = "";
				string CheckStatus = "";
				string sql_item = "";
				string sql_detail1 = "";
				string sql_detail2 = "";
				string sql_detail3 = "";
				string sql_detail4 = "";
				string sql_extra = "";
				string FID = "";

				// There are three cases. When PrcDate equals the default, one UserName fragment is
				// used, the other FID fragment is chosen, and every sub-query string stays empty.
				// When it equals the second resource value, two UserName fragments are used. Any
				// other value uses the single fragment. Both non-default cases build the
				// sub-queries below.
				if (PrcDate == StringResources.GetString(64526))
				{
					UserName      = UserName + StringResources.GetString(1716902);
					FID           = FID + StringResources.GetString(3047311);
				}
				else
				{
					if (PrcDate == StringResources.GetString(330787))
					{
						UserName      = UserName + StringResources.GetString(1717016);
						UserName      = UserName + StringResources.GetString(3047350);
						FID           = FID + StringResources.GetString(3047393);
					} 
					else
					{
						UserName      = UserName + StringResources.GetString(1716902);
						FID           = FID + StringResources.GetString(3047393);
					}

					// Each sub-query is a resource format filled with the shared filter, and some
					// are also filled with ModelPara2.
					ModifierName  = string.Format(StringResources.GetString(3047432), sqlwhere_other);
					ApproverName  = string.Format(StringResources.GetString(3055900), ModelPara2, sqlwhere_other);
					ManagerName   = string.Format(StringResources.GetString(3067088), sqlwhere_other);
					PrintName     = string.Format(StringResources.GetString(3070314), sqlwhere_other);
					CheckStatus   = string.Format(StringResources.GetString(3073620), ModelPara2, sqlwhere_other);
					sql_item      = string.Format(StringResources.GetString(3076370), ModelPara2, sqlwhere_other);
					sql_detail1   = string.Format(StringResources.GetString(3081500), sqlwhere_other);
					sql_detail2   = string.Format(StringResources.GetString(3084250), sqlwhere_other);
					sql_detail3   = string.Format(StringResources.GetString(3086730), sqlwhere_other);
					sql_detail4   = string.Format(StringResources.GetString(3089694), sqlwhere_other);
				}

				string sql_content = StringResources.GetString(3092624);
				// The positions come from constants and must line up with the template's
				// placeholders, or string.Format fills the wrong slots or throws.
				object[] sql_args = new object[IntConstants.Get(195568)];
				sql_args[IntConstants.Get(195572)] = sqlwhere_other;
				sql_args[IntConstants.Get(195576)] = ModelPara0;
				sql_args[IntConstants.Get(195580)] = ModelPara1;
				sql_args[IntConstants.Get(195584)] = UserName;
				sql_args[IntConstants.Get(195588)] = ModifierName;
				sql_args[IntConstants.Get(195592)] = "";
				sql_args[IntConstants.Get(195596)] = ManagerName;
				sql_args[IntConstants.Get(195600)] = PrintName;
				sql_args[IntConstants.Get(195604)] = CheckStatus;
				sql_args[IntConstants.Get(195608)] = sql_item;
				sql_args[IntConstants.Get(195612)] = sqlwhere_N;
				sql_args[IntConstants.Get(195616)] = sql_extra;
				sql_args[IntConstants.Get(195620)] = sql_detail1;
				// These three detail slots are forced to "" for the default PrcDate, which matches
				// the branch above where they were never filled.
				sql_args[IntConstants.Get(195624)] = (PrcDate == StringResources.GetString(64526)) ? "" : sql_detail2;
				sql_args[IntConstants.Get(195628)] = (PrcDate == StringResources.GetString(64526)) ? "" : sql_detail3;
				sql_args[IntConstants.Get(195632)] = (PrcDate == StringResources.GetString(64526)) ? "" : sql_detail4;
				sql_args[IntConstants.Get(195636)] = FID;

				string sql = string.Format(sql_content, sql_args);

				dt = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(195640)];
				return dt;
			}
	}
}
