/*
 * Compares a user's new sign-in against the sign-in rows already stored for today in
 * Belrator_UserSignData, and reads image records for uploads. Each lookup builds SQL text, runs it
 * through DataBaseHelper.Select with DataBaseModel.GetSearchData, and reads Rows[0]. User-supplied
 * values pass through EscapeSqlLiteral before being concatenated into the SQL. Distances come from
 * GetDistance, which uses rad and gives metres. Elapsed minutes come from TimeDiff. Several
 * methods return the fixed string "22585" when no stored row qualifies.
 */
using System;
using System.Data;
namespace DBUtility.PhoneInterface
{
	public abstract partial class BasePhoneInterface
	{
		public string GetMaxToDaySignDataNotBenchID(string DbName, Model.Belrator_UserSignData model)
		{
			// Grouping by every selected column makes max() work per distinct row, so this orders
			// today's rows by time and takes the latest. The having clause drops rows created within
			// the current minute.
			string cmdTopOne = string.Format("select top 1 max(CreateDateTime) as CreateDateTime,UserNumberID,DepNumberID,LAT,LNG,Title,Office,Remark,BenchNumberID,TKey,VhCurKilo,YxRiCheng,SafeID,CusNumberID,WlTkey  from Belrator_UserSignData where UserNumberID='{0}' and DepNumberID='{1}' and datediff(day, CreateDateTime ,getdate())=0  group by UserNumberID,DepNumberID,LAT,LNG,Title,Office,Remark,BenchNumberID,TKey,VhCurKilo,YxRiCheng,SafeID,CusNumberID,WlTkey having min(DATEDIFF(MINUTE, CreateDateTime, GETDATE())) > 0 order by max(CreateDateTime) desc", EscapeSqlLiteral(model.UserNumberID), EscapeSqlLiteral(model.DepNumberID));
			DataTable checkdt = new DataBaseHelper().Select(new DataBaseModel().GetSearchData(DbName, cmdTopOne), System.Data.CommandType.Text);
			if (checkdt.Rows.Count > 0)
			{
				string voyageWay = GetSysSetValue(DbName, "SysSetPlanVoyageWay");
				string voyageDistance = GetSysSetValue(DbName, "SysSetPlanVoyageDistance");
				// Rows[0] is the latest row signed today. LAT and LNG must hold
				// numbers, or Convert throws.
				double distance = GetDistance(Convert.ToDouble(checkdt.Rows[0]["LAT"].ToString()), Convert.ToDouble(checkdt.Rows[0]["LNG"].ToString()), Convert.ToDouble(model.LAT), Convert.ToDouble(model.LNG));
				long timesmp = TimeDiff(Convert.ToDateTime(checkdt.Rows[0]["CreateDateTime"].ToString()), Convert.ToDateTime(model.CreateDateTime));
				// The stored row is updated only when more minutes have passed than voyageWay
				// allows and the new point lies within voyageDistance metres of the stored point.
				// Either failing test returns the fixed code.
				if (timesmp > Convert.ToInt64(voyageWay) && distance < Convert.ToDouble(voyageDistance))
				{
					// The elapsed minutes are written into Remark of the matched row, and the same
					// value is returned. The row's TKey is escaped too, because it is concatenated
					// into the SQL text.
					string sql = string.Format("update Belrator_UserSignData set Remark='{0}' where TKey='{1}' ", timesmp.ToString(), EscapeSqlLiteral(checkdt.Rows[0]["TKey"].ToString()));
					int row = new DataBaseHelper().ExecuteSql(new DataBaseModel().GetInsertSql(DbName, sql));
					return timesmp.ToString();
				}
				else
				{
					return "22585";
				}
			}
			else
			{
				return "22585";
			}
		}

		/// <summary>
		/// 判断当天是否已有之前的签到记录
		/// </summary>
		public string IsSignDataEmBaiCusPlan(string DbName, Model.Belrator_UserSignData model)
		{
			// This query has no top or order, because only whether any row exists today matters:
			// "22585" means one does, "22588" means none.
			string cmdTopOne = string.Format("select max(CreateDateTime) as CreateDateTime,UserNumberID,DepNumberID,LAT,LNG,Title,Office,Remark,BenchNumberID,TKey,VhCurKilo,YxRiCheng,SafeID,CusNumberID,WlTkey  from Belrator_UserSignData where UserNumberID='{0}' and DepNumberID='{1}' and datediff(day, CreateDateTime ,getdate())=0  group by  UserNumberID,DepNumberID,LAT,LNG,Title,Office,Remark,BenchNumberID,TKey,VhCurKilo,YxRiCheng,SafeID,CusNumberID,WlTkey having min(DATEDIFF(MINUTE,CreateDateTime,GETDATE())) > 0", EscapeSqlLiteral(model.UserNumberID), EscapeSqlLiteral(model.DepNumberID));
			DataTable checkdt = new DataBaseHelper().Select(new DataBaseModel().GetSearchData(DbName, cmdTopOne), System.Data.CommandType.Text);
			if (checkdt.Rows.Count > 0)
			{
				return "22585";
			}
			else
			{
				return "22588";
			}
		}

		/// <summary>
		/// 判断经营商是否早退
		/// </summary>
		public string IsBelratorUserSign(string DbName, Model.Belrator_UserSignData model)
		{
			// This query also filters on the model's TKey, so it measures time only from that
			// specific record. Rows[0] is simply the first row returned.
			string cmdTopOne = string.Format("select max(CreateDateTime) as CreateDateTime,UserNumberID,DepNumberID,LAT,LNG,Title,Office,Remark,BenchNumberID,TKey,VhCurKilo,YxRiCheng,SafeID,CusNumberID,WlTkey  from Belrator_UserSignData where UserNumberID='{0}' and DepNumberID='{1}' and TKey = '{2}' and datediff(day, CreateDateTime ,getdate())=0  group by UserNumberID,DepNumberID,LAT,LNG,Title,Office,Remark,BenchNumberID,TKey,VhCurKilo,YxRiCheng,SafeID,CusNumberID,WlTkey having min(DATEDIFF(MINUTE, CreateDateTime, GETDATE())) > 0", EscapeSqlLiteral(model.UserNumberID), EscapeSqlLiteral(model.DepNumberID), EscapeSqlLiteral(model.TKey));
			DataTable checkdt = new DataBaseHelper().Select(new DataBaseModel().GetSearchData(DbName, cmdTopOne), System.Data.CommandType.Text);
			if (checkdt.Rows.Count > 0)
			{
				long timesmp = TimeDiff(Convert.ToDateTime(checkdt.Rows[0]["CreateDateTime"].ToString()), Convert.ToDateTime(model.CreateDateTime));
				return timesmp.ToString();
			}
			return "22585";
		}



		private long TimeDiff(DateTime t, DateTime t2)
		{
			long ts = 0;
			DateTime d = Convert.ToDateTime(t2);
			TimeSpan tt = d - Convert.ToDateTime(t);
			// The cast truncates toward zero. 90 seconds gives 1.5 minutes and returns 1; if t2 is
			// 90 seconds earlier than t, it returns -1.
			ts = (long)tt.TotalMinutes;
			return ts;
		}

		private static string EscapeSqlLiteral(string value)
		{
			// Doubling single quotes keeps the value inside a quoted SQL literal, so O'Neil
			// becomes O''Neil. Null is returned unchanged.
			return value == null ? null : value.Replace("'", "''");
		}
		/// <summary>
		/// 计算两个经纬度距离
		/// </summary>
		public string[] GetUserSignDataDstance(string DbName, Model.Belrator_UserSignData model)
		{

			// Only indexes 0 and 1 are ever assigned, so values[2] stays null.
			string[] values = new string[3];
			//没有巡店距离
			values[0] = "22585";
			//没有上班签到距离
			values[1] = "22585";
			//获取当天签到记录（获取司机当天所有签到记录）
			string[] ArrayVal = new string[]
			{
				" select A.LAT,A.LNG,A.Title,A.CreateDateTime from (",
				"select Row_Number() OVER(ORDER BY CreateDateTime ASC) RowNumber,LAT,LNG,Title,CreateDateTime from Belrator_UserSignData"
				," where UserNumberID='", 
			    //查询该用户当天签到的点
				EscapeSqlLiteral(model.UserNumberID),
				"' and DepNumberID='",
				//查询该门店当天所有点
				EscapeSqlLiteral(model.DepNumberID),
                "' and CreateDateTime>=convert(varchar(10),getdate(),120) and CreateDateTime<convert(varchar(10),DateAdd(day,1,getdate()),120) ) A order by A.RowNumber "
			};
			// Style 120 cut to 10 characters gives the yyyy-mm-dd date. The range therefore runs
			// from today's midnight up to, but not including, tomorrow's midnight.
			string vsal = string.Concat(ArrayVal);
			DataTable dt = new DataBaseHelper().Select(new DataBaseModel().GetSearchData(DbName, vsal), System.Data.CommandType.Text);
			//判断当天是否有签到数据
			if (dt.Rows.Count > 0)
			{
				// Rows are ordered by CreateDateTime ascending, so Rows[0] is the earliest sign-in
				// today. The distance is measured from that row to the new position.
				var currSignValue = GetDistance(Convert.ToDouble(dt.Rows[0]["LAT"].ToString()),
				                                 Convert.ToDouble(dt.Rows[0]["LNG"].ToString()),
				                                 Convert.ToDouble(model.LAT),
				                                 Convert.ToDouble(model.LNG));
				values[0] = currSignValue.ToString();
				//签到距离为空时使用默认值
				if (dt.Rows[0]["Title"].ToString() == "")
				{
					// An empty Title is replaced only in the in-memory table, not in the database.
					// This lets the numeric conversion below succeed.
					dt.Rows[0]["Title"] = "22585";
				}
				// Title is read as a number and the new distance is added to it. For example,
				// Title "100" plus a distance of 50.5 gives "150.5". A non-numeric Title throws.
				currSignValue = Convert.ToDouble(dt.Rows[0]["Title"].ToString()) + Convert.ToDouble(values[0]);
				values[1] = currSignValue.ToString();
			}
			else
			{
				values[0] = "22585";
				values[1] = "22585";
			}
			return values;
		}
		/// <summary>
		/// 角度转弧度
		/// </summary>
		/// <param name="d">角度</param>
		private double rad(double d)
		{
			// 180 degrees gives π, and 90 gives π/2.
			return d * System.Math.PI / 180.0;
		}
		/// <summary>
		/// 计算两个经纬度距离
		/// </summary>
		/// <param name="lat1">第一个点 纬度</param>
		/// <param name="lng1">第一个点 经度</param>
		/// <param name="lat2">第二个点 纬度</param>
		/// <param name="lng2">第二个点 经度</param>
		public double GetDistance(double lat1, double lng1, double lat2, double lng2)
		{
			double radLat1 = rad(lat1);
			double radLat2 = rad(lat2);
			double a = radLat1 - radLat2;
			double b = rad(lng1) - rad(lng2);
			// This is the haversine central angle in radians. For two points one degree of
			// latitude apart on the same meridian, it is π/180, about 0.0174533.
			double result = 2 * System.Math.Asin(System.Math.Sqrt(System.Math.Pow(System.Math.Sin(a / 2), 2) + System.Math.Cos(radLat1) * System.Math.Cos(radLat2) * System.Math.Pow(System.Math.Sin(b / 2), 2)));

			// Multiplying by 6378137 metres (the WGS-84 equatorial radius) gives metres. The
			// one-degree example becomes about 111319.49 m.
			result = result * 6378137.0;
			// Rounds to four decimal places, so 12.345678 m becomes 12.3457 m.
			result = System.Math.Round(result * 10000) / 10000;
			return result;
		}
		/// <summary>
		/// 判断是否上传过拍照图片
		/// </summary>
		public bool UploadImageExists(string DbName, string BillNumberID)
		{
			System.Text.StringBuilder strSql = new System.Text.StringBuilder();
			strSql.Append("select 1 from sys_images where BillNumberID = @BillNumberID ");
			// This lookup is parameterized rather than concatenated. The parameter is declared as
			// varchar of length 22.
			System.Data.SqlClient.SqlParameter[] parameters = {
				new System.Data.SqlClient.SqlParameter("@BillNumberID",System.Data.SqlDbType.VarChar,22)			};
			parameters[0].Value = BillNumberID;
			return DbHelperSQLHelper.Exists(DataBaseHelper.MainConnStr(DbName), strSql.ToString(), parameters);
		}
		/// <summary>
		/// 获取子类类型
		/// </summary>
		/// <param name="id">父类主键</param>
		public DataTable GetImageTypeById(string DbName, string id)
		{
			DataTable dataTable = new DataTable();
			// Returns the active child types of the given parent, with columns renamed to id and
			// Txt and sorted by SortID.
			string cmdText = "Select A.TKey As id,A.Name As Txt From Sys_ImageType A Where A.ValidFlag=1 And ParentTKey ='" + EscapeSqlLiteral(id) + "' Order By ParentTKey,SortID ";
			return new DataBaseHelper().Select(new DataBaseModel().GetSearchData(DbName, cmdText), System.Data.CommandType.Text);
		}
	}
}
