using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using Model;
using static Model.Web_Query;
namespace DBUtility.WEBEditionName
{
	 public partial class IxreDex_12_0 : BaseWEBEditionName
	{
		/// <summary>
		/// 保存商家图片信息
		/// </summary>
		/// <param name="FileList">文件列表Model</param>
		/// <param name="PtypeID">商品ID</param>
		/// <param name="DBName">数据库DBName库名</param>
		/// <returns>成功返回true</returns>
		public override bool SaveKhtPtypeImage(List<FileData> FileList, string PtypeID, string DBName)
		{

			using (var dbconn = EntConnectionFactory._instance(EntConnectKeys.Ent, DBName))
			{
				//A列表
				string sqlstr = string.Empty;
				List<ReturnKhtPtypeUrl> ARtnList = GetKhtPtypeUrl();
				//执行删除
				object objParam = new { PtypeId = PtypeID };
				var stri = dbconn.ExecuteSingle<string>("Select Sysid From [KHT_PtypeX] Where [PTypeID]=@PtypeId", objParam);
				// Single quotes are doubled by SqlEscape because these values are concatenated
				// into the SQL text rather than passed as parameters.
				var FileArr = FileList.Where(T => T.path == "").Select(T => SqlEscape(T.pathsmall)).ToArray();
				// Kept pictures arrive with an empty path and are matched by their small-picture
				// URL; every row for this product whose URL is not in that list is deleted. If
				// nothing is kept, the list is a single empty string, so every row except one with
				// an empty URL is removed.
				sqlstr += "Delete From [KHT_PtypeX] Where [PictureUrl] Not In ('" + string.Join("','", FileArr) + "') And [Sysid]='" + SqlEscape(stri) + "' And [PTypeID]='" + SqlEscape(PtypeID) + "';";


				//定义参数
				string ServerFilePath = "PtypeImage/" + DBName;
				string strftppath = @"SELECT Ntext from Fn_ZTSysOption('" + SqlEscape(DBName) + @"') WHERE Rapidname='商品图片目录' ";
				foreach (var FData in FileList)
				{
					if (FData.path == "")
					{
						// PictureType is stored one-based: rapidtype 0 becomes '1', and reads
						// order by this column, so it sets the display order.
						sqlstr += "Update [KHT_PtypeX] Set [PictureType]='" + (FData.rapidtype + 1).ToString() + "',";
						sqlstr += "[UpdateTime]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
						sqlstr += " Where [PictureUrl]='" + SqlEscape(FData.pathsmall) + "';";
					}
					else
					{
						// The upload runs before any SQL is executed, so if the later batch fails,
						// the uploaded file stays on the server without a row.
						string PictureUrl = UploadPtypeImage(FData.base64, PtypeID + FData.rapidtype.ToString(), ServerFilePath, strftppath, DBName);
						sqlstr += "Insert into [KHT_PtypeX] ([Sysid],[PTypeID],[PictureType],[PictureUrl],[UpdateTime]) Values (";
						sqlstr += "'" + SqlEscape(stri) + "',";
						sqlstr += "'" + SqlEscape(PtypeID) + "',";
						sqlstr += "'" + (FData.rapidtype + 1).ToString() + "',";
						sqlstr += "'" + SqlEscape(PictureUrl) + "',";
						sqlstr += "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"');";
					}
				}
				if (!string.IsNullOrEmpty(sqlstr))
				{
					// Delete, updates and inserts go in one batch, and the delete comes first so
					// that newly inserted URLs are never removed by it.
					dbconn.Execute(sqlstr);
				}
				// Returns true whenever no exception is thrown, even if no rows changed.
				return true;
			}
		}

#if false // repeat of IxreDex_12_0.CustomerCards.cs (SqlEscape): the copy there is built
		private static string SqlEscape(string value)
		{
			// Null passes through as null; a null inside a concatenated string becomes empty.
			return value == null ? null : value.Replace("'", "''");
		}
#endif



		/// <summary>
		/// 获取商品单位
		/// </summary>
		/// <param name="PtypeID">商品ID</param>
		/// <param name="DBName">数据库DBName库名</param>
		public override DataTable GetKhtPtypeUnit(string PtypeID, string DBName)
		{
			using (var dbconn = EntConnectionFactory._instance(EntConnectKeys.Ent, DBName))
			{
				var objParam = new
				{
					PtypeId = PtypeID
				};
				string sql = @"Select Top 100 UnitID, UnitName,Counts [Num],PriceDef From PtypeUnit Where PTypeID=@PtypeId and PTypeID <> 'kkk'";
				return dbconn.Query(sql, objParam);
			}
		}

		/// <summary>
		/// 判断是否不存在重复的客户名称
		/// </summary>
		/// <param name="SysID">商家ID</param>
		/// <param name="BtypeName">客户名称</param>
		/// <param name="DBName">数据库DBName库名</param>
		public override int JudgeHaveSameBtypeName(string SysID, string BtypeName, string DBName)
		{
			using (var dbconn = EntConnectionFactory._instance(EntConnectKeys.Ent, DBName))
			{
				var objParam = new
				{
					name = BtypeName,
					Sysid = SysID
				};
				// An empty name takes the parameterised path with SysID matched as a single value.
				if (string.IsNullOrEmpty(BtypeName))
				{
					string sqls = @"  Select Count(Name) From [KHT_Btype] Where Name=@name And Sysid=@Sysid";
					return dbconn.ExecuteSingle<Int32>(sqls, objParam);
				}
				// SysID may be a comma-separated list; each comma becomes a quote-comma-quote so
				// that the list turns into an IN list.
				string sql = @"   Select Count(Name) From [KHT_Btype] Where Name=@name And Sysid In ('" + SqlEscape(SysID).Replace(",", "','") + "')";
				return dbconn.ExecuteSingle<Int32>(sql, objParam);
			}
		}

		/// <summary>
		/// 获取所有详细图片
		/// </summary>
		/// <param name="PtypeID">商品ID</param>
		public override string GetKhtPtypeImage(string PtypeID, string DBName)
		{
			using (var dbconn = EntConnectionFactory._instance(EntConnectKeys.Ent, DBName))
			{
				object objParam = new { PtypeId = PtypeID };
				string sql = @"Select [PictureUrl] From [KHT_PtypeX] Where [PTypeID]=@PtypeId Order By [PictureType] Asc";
				DataTable dt = dbconn.Query(sql, objParam);
				return dt.ToJson();
			}
		}

		/// <summary>
		/// 删除该商品的所有Tag标签
		/// </summary>
		public override bool DeletePtypeAllTag(string PtypeID, string DBName)
		{
			using (var dbconn = EntConnectionFactory._instance(EntConnectKeys.Ent, DBName))
			{
				string strsql = "Delete From [KHT_PtypeTag] Where [PTypeID] In ('" + SqlEscape(PtypeID).Replace(",", "','") + "');";
				strsql += "Delete From [KHT_PtypeTagX] Where [PTypeID] In ('" + SqlEscape(PtypeID).Replace(",", "','") + "');";
				// True only if at least one tag row was deleted across both tables.
				if (dbconn.Execute(strsql) > 0)
				{
					return true;
				}
				return false;
			}
		}

		public class WeChatKHTUserModel
		{
			public string Type
			{ get; set; }
			public string CodeNumber
			{ get; set; }
			public string ZTCode
			{ get; set; }
			public string ZTDBName
			{ get; set; }
			public string Mobile
			{ get; set; }
			public string Person
			{ get; set; }
			public string PassWord
			{ get; set; }
			public string KHTUserID
			{ get; set; }
		}
	}
}
