/*
 * Copies basic data from a source database into a SQLite file for an ordering device, one table
 * group at a time. Each group is fetched as a DataTable through helper classes and passed to
 * SQLiteHelper.SqliteExcute with the given connection string. The groups run in a fixed order, and
 * some run only when their name appears in TN. The method returns true at the first step whose
 * write result matches that step's early-exit test, and false only after every step has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using System.Web;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.OleDb;
using System.Linq;

namespace DBUtility.PhoneInterface
{
	partial class ReportPhoneInterface : BasePhoneInterface
	{
		public Dictionary<string, object> insertPtype = new Dictionary<string, object>();
		public Dictionary<string, object> insertBtype = new Dictionary<string, object>();
		/// <summary>
		/// 目前点菜器的基础数据同步，把数据插入到 sqlite 中
		/// </summary>
		/// <param name="typeid">点菜器ID</param>
		/// <param name="EditionName">点菜器的版本名称</param>
		public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName,string connectstr,string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
		{
			bool result = false;
		    // A null TN becomes an empty list, so every TN.Contains check below fails and those
		    // groups are skipped while the unconditional groups still run.
		    if (TN == null)
		    {
		        TN = new ArrayList();
		    }
			// When Shopnformation is requested and url contains CM.asmx, a download-state check
			// runs first; a state of 1 ends the whole sync with true before any table is written.
			if (TN.Contains("Shopnformation") && url.IndexOf("CM.asmx") != -1)
			{
				int downloadState = CommonFunction.FullDataGroup_NeedToDownLoad_NotReadXiwa_1(this, DbName, typeid, xiwamaxnumber);
				if (downloadState == 1)
				{
					return true;
				}
			}


			int num = 1;
			bool done = true;
			{
				DataTable dt = new DataTable();
				// Each block follows one pattern: fetch a table from DbName using
				// InitHelper.ConPbuilderOrder, write it, and return true at once if the write
				// returns true, so later groups run only while writes keep returning false.
				dt = this.Belrator_PriceType_BasicInfoData_FillSqlite_GetList(DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}
			
			if (TN.Contains("pBuilderOwnerDefDate"))
			{
				DataTable dt = this.Belrator_PriceType_BasicInfoData_FillSqlite_pBuilderOwnerDefDate(DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}

			#region From pBuilderBasicType
			{
				DataTable dt = this.Belrator_PriceType_BasicInfoData_FillSqlite_pBuilderBasicType(DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}
			#endregion

			#region From pBuilderPriceType
			if (TN.Contains("pBuilderPriceType"))
			{
				// The start offset comes from xiwamaxnumber; null means 0, and a non-numeric
				// string makes int.Parse throw before any price data is read.
				int xiwamax = (xiwamaxnumber == null ? 0 : int.Parse(xiwamaxnumber));
				bool result2 = true;
				while (done)
				{
					// Pages through price types: each non-empty page advances the offset by 200,
					// e.g. 0, 200, 400, until a fetch returns no rows and clears done. Unlike the
					// other steps, a false write result is what ends the method with true here.
					DataTable dt = Him_GetToTableHe_PriceType(this, DbName, InitHelper.ConPbuilderOrder, xiwamax);////很多数据
					if (dt.Rows.Count > 0)
					{
						result2 = SQLiteHelper.SqliteExcute(dt, "", connectstr);
						if (result2 == false)
						{
							return true;
						}
						xiwamax += 200;
					}
					else
					{
						done = false;
						xiwamax += 0;
					}
				}
			}
			#endregion

			#region From pBuilderProduct
			{
				DataTable dt = this.Belrator_PriceType_BasicInfoData_FillSqlite_pBuilderBasicType(DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}
			#endregion


			#region From pBuilderPayType
			{
				DataTable dt = SQLGetData_17
				.GetToTableHeName_New_Xi_PayType(this, DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}
			#endregion

			#region From Shopnformation
			if (TN.Contains("Shopnformation"))
			{
				DataTable dt = DBHelper_17.SQLGetData_17_1(this, DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
				else
				{
					// Only when the first shop-information write returns false is a second shop
					// table fetched and written, with the same early-exit test.
					DataTable dt1 = DBHelper_17.SQLGetData_117(this, DbName, InitHelper.ConPbuilderOrder);
					result = SQLiteHelper.SqliteExcute(dt1, "", connectstr);
					if (result == true)
					{
						return true;
					}
				}

			}
			#endregion

			#region Gen系列
			{
				// The Gen tables, then Gen_7 and the printer table, run in this order whatever TN
				// contains.
				DataTable dt = DBHelper_17.Gen_1(this, DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}


			{
				DataTable dt = DBHelper_17.Gen_2(this, DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}

			{
				DataTable dt = DBHelper_17.Gen_3(this, DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}

			{
				DataTable dt = DBHelper_17.Gen_4(this, DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}

			{
				DataTable dt = DBHelper_17.Gen_5(this, DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}
			#endregion

			#region
			{
				DataTable dt = DBHelper_17.Gen_7(this, DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}
			#endregion

			#region
			{
				DataTable dt = DBHelper_17.Sys_Print_Printers(this, DbName, InitHelper.ConPbuilderOrder);
				result = SQLiteHelper.SqliteExcute(dt, "", connectstr);
				if (result == true)
				{
					return true;
				}
			}
			#endregion
			// Reached only if no step took its early exit and the download-state check did not
			// return.
			return false;
		}

	}
}
