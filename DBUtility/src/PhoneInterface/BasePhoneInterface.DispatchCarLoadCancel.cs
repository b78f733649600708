/*
 * Queries and updates dispatch data for the PDA service. GetDispatchCarLoadBillList first runs a
 * stored procedure to get candidate bill IDs. It then reruns a text query limited to those IDs,
 * with optional date, car, bill-number and car-type filters. DispatchBillCancel cancels and
 * reopens a closed dispatch bill. GetBTypeName and IsStockAreaNoContrlInfoLimit are single-value
 * lookups, and SubmitWorkBenchUnfinishedReason sends an update and an insert in one batch.
 */
using Dapper;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
	public abstract partial class BasePhoneInterface
	{
		//获取装车清单调度单
		public DataTable GetDispatchCarLoadBillList(GetDispatchCarLoadBillListModel model, ref bool state)
		{
			DataTable dt = new DataTable();
			state = true;
			DbContext dbContext = DbContext.Conn(DbService.DBServiceHelper.GetPdaDBName(), model.StocksInstanceName);
			try
			{
				dt = DbHelperSQL.ExecuteDataTable(dbContext, Proc_PhoneProc.Get_DispatchCarLoadBillList, null, null, null, CommandType.StoredProcedure);//执行存储过程
				// For one database type, the context is disposed and reopened before the filtered
				// query runs.
				if ((int)dbContext.DataBaseType == (int)DataBaseType.镒品配载系统)
				{
					if (dbContext != null) dbContext.Dispose();
					dbContext = DbContext.Conn(DbService.DBServiceHelper.GetPdaDBName(), model.StocksInstanceName);
				}

				if (dt.Rows.Count > 0)
				{
					// state tells the caller whether the procedure returned rows. True means the
					// procedure's table was empty and is returned as is; false means the filtered
					// query ran, even if that query finds nothing.
					state = false;

					List<string> listBillID = new List<string>();
					foreach (DataRow dr in dt.Rows)
					{
						listBillID.Add(dr["ID"].ToString());
					}
					// For IDs 5 and 9, this gives "5,9" and the clause WHERE A.ID IN (5,9).
					string FilterIDString = String.Join(",", listBillID);

					StringBuilder sb = new StringBuilder();
					sb.AppendFormat(" WHERE A.ID IN ({0})", FilterIDString);
					// The date range applies only when both dates are given; a single date is
					// ignored.
					if (!String.IsNullOrEmpty(model.BeginDate) && !String.IsNullOrEmpty(model.EndDate))
					{
						sb.Append(" AND A.BillDate BETWEEN @BeginDate AND @EndDate");
					}
					// With both car and bill numbers, a row must match both; with only one, only
					// that one is checked.
					if (!String.IsNullOrEmpty(model.CarNo) && !String.IsNullOrEmpty(model.BillNo))
					{
						sb.Append(" AND (A.CarNo=@CarNo AND A.BillNo=@BillNo)");
					}
					else
					{
						if (!String.IsNullOrEmpty(model.CarNo))
						{
							sb.Append(" AND A.CarNo=@CarNo");
						}
						if (!String.IsNullOrEmpty(model.BillNo))
						{
							sb.Append(" AND A.BillNo=@BillNo");
						}
					}
					// The comparison is exact and ordinal, so only the string "28" adds the
					// DispatchBillType/CarID condition.
					if (String.Equals(model.UseCarTypeNo, "28"))
					{
						sb.Append(" AND ( A.DispatchBillType<>1 OR A.CarID >0)");
					}
					string SqlFilter = String.Concat(Proc_PhoneProc.Get_DispatchCarLoadBillList_SpellQuery, sb.ToString());
					dt = DbHelperSQL.ExecuteDataTable(dbContext, SqlFilter, new
					{
						BeginDate = model.BeginDate,
						EndDate = model.EndDate,
						CarNo = model.CarNo,
						BillNo = model.BillNo,
						UseCarTypeNo = model.UseCarTypeNo
					}, null, null, CommandType.Text);
				}
			}
			finally
			{
				if (dbContext != null) dbContext.Dispose();
			}
			return dt;
		}

		//发运调度单作废
		public bool DispatchBillCancel(GetBillListByQCodeModel Model, ref int BillCount)
		{
			DispatchBillPubClass DispatchBillPub = new DispatchBillPubClass();
			bool state = false;
			StringBuilder Sql = new StringBuilder();

			DbContext dbContext = DbContext.Conn(DbService.DBServiceHelper.GetPdaDBName(), Model.StocksInstanceName);
			try
			{
				Sql.Append("select COUNT(1) from DispatchBill where id=@DispatchID and IsClosed=1 ");
				BillCount = DapperExtensions.ExecuteSingle<int>(dbContext, 0, Sql.ToString(), new
				{
					DispatchID = Model.DispatchID,
					CompanyName = Model.CompanyName
				}, null, null, CommandType.Text);
				// Zero or several matches leave the bill untouched and state false.
				if (BillCount == 1)//调度单已审核
				{
					DispatchBillPubClass pc = DispatchBillPub;
					var par = new DispatchWriteGraspBillModel();
					par.StocksInstanceName = Model.StocksInstanceName;
					par.DispatchID = Model.DispatchID;
					par.DeviceNo = "PDA";
					par.QCode = Model.QCode;
					par.CompanyName = Model.CompanyName;
					// BillCancel's result is not checked, and the reopen update below runs
					// regardless.
					pc.BillCancel(par);
					Sql = new StringBuilder();
					Sql.Append(" update DispatchBill set IsClosed=0 ");
					Sql.Append(" where ID=@DispatchID ");
					// The reopen also requires CompanyName to match. A closed bill whose company
					// differs is still passed to BillCancel, but it stays closed and state stays
					// false.
					Sql.Append(" and CompanyName=@CompanyName ");
					var err = DbHelperSQL.Execute(dbContext, Sql.ToString(), new
					{
						DispatchID = Model.DispatchID,
						CompanyName = Model.CompanyName
					}, null, null, null);
					if (err > 0)
					{
						state = true;
					}
				}
			}
			finally
			{
				if (dbContext != null) dbContext.Dispose();
			}
			return state;
		}

		//根据类型编码取得编码名称 ID
		public string GetBTypeName(string DbName, string EditionName, string BTypeID)
		{
			string BTypeName = string.Empty;
			try
			{
				string tableName = "B_VehicleType", fieldName = "Descr";
				// IsEqual is applied to the EditionName parameter, which hides the class field of
				// the same name. A match on "BG" switches the lookup to the work-type table.
				if (EditionName.IsEqual("BG"))
				{
					tableName = "B_CarWorkType";
					fieldName = "WorkTypeName";
				}
				// Table and column come only from the literals above, so BTypeID is the only
				// parameter.
				string Sql = string.Format(" SELECT {1} FROM {0} WHERE ID=@BTypeID", tableName, fieldName);
				using (DbContext dbContext = DbContext.Conn(DbService.DBServiceHelper.GetPdaDBName(), DbName))
				{
					BTypeName = DapperExtensions.ExecuteSingle<string>(dbContext, string.Empty, Sql.ToString(), new
					{
						BTypeID = BTypeID
					}, null, null, CommandType.Text);
				}
			}
			catch (Exception ex)
			{
				// On any failure, the error is logged under the edition name and an empty string
				// is returned.
				BaseSystemInfo.StockOperateJournal(EditionName, "GetBTypeName 获取车辆类型失败", ex.ToString());
			}
			return BTypeName;
		}

		public bool IsStockAreaNoContrlInfoLimit(string DbName, string loginid)
		{
			bool flag = false;
			string sql = String.Concat("select 1 from StockAreaNoContrlInfoLimit where LoginID='", EscapeSqlText(loginid), "'");
			DataTable dt = DbHelperSQL.ExecuteDataTable(new DBServicePhone().GetPdaStocksInstance(DbName), sql.ToString(), new DataTable());
			if (dt.Rows.Count > 0)
			{
				flag = true;
			}
			return flag;
		}

		//提交专业送车工作台列表中未完成的原因
		public bool SubmitWorkBenchUnfinishedReason(SubmitWorkBenchUnfinishedReasonObject m)
		{
			string sql = String.Empty;
			string CreateBillFlag = String.Empty;
			string NowTime = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
			string BillDate = DateTime.UtcNow.ToString("yyyy-MM-dd");
			string IdentityCardText;
			// For CarNo A123, CarType T and IdentityCard X9, the car text is "A123 T(X9)"; without
			// an identity card it is "A123 T".
			if (!String.IsNullOrEmpty(m.IdentityCard))
			{
				IdentityCardText = String.Concat("(", EscapeSqlText(m.IdentityCard), ")");
			}
			else IdentityCardText = "";
			CreateBillFlag = String.Concat(EscapeSqlText(m.CarNo), " ", EscapeSqlText(m.CarType), IdentityCardText);

			// The update and the insert are joined into one batch and sent by a single
			// ExecuteNonQuery call.
			sql = String.Format(@"update Ex_SendBill set UnfinishedReason='{2}',UnfinishedPersonnel='{1}',UnfinishedTime='{3}',UnfinishedCar='{4}' where BillNo='{0}' and IdentityCard='{5}';"
					, EscapeSqlText(m.SubmiterGbillno), EscapeSqlText(m.SubmitPersonnel), EscapeSqlText(m.Reason), NowTime, CreateBillFlag, EscapeSqlText(m.IdentityCard));
			sql = String.Concat(sql, String.Format(@"insert into WorkBenchUnfinishedReason(CGBillNo,SubmitTime,SubmitPersonnel,Reason,IsProcess,MarkingDate,CarID,DriverName,IdentityCard) values('{0}','{3}','{1}','{2}',0,'{4}','{5}','{6}','{7}')"
					, EscapeSqlText(m.SubmiterGbillno), EscapeSqlText(m.SubmitPersonnel), EscapeSqlText(m.Reason), NowTime, BillDate, EscapeSqlText(m.CarId), EscapeSqlText(m.DriverName), EscapeSqlText(m.IdentityCard)));
			return DbHelperSQL.ExecuteNonQuery(new DBServicePhone().GetPdaStocksInstance(m.StocksInstanceName), sql) > 0;
		}

		private static string EscapeSqlText(object value)
		{
			// Single quotes are doubled, so it's becomes it''s. Null stays null, which
			// String.Concat and String.Format then render as empty.
			return value == null ? null : value.ToString().Replace("'", "''");
		}
	}
}
