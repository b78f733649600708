using DBUtility;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
	public partial class IxreDex_12_0 : BasePhoneInterface
	{
		public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
		{
			StringBuilder sbMsg = new StringBuilder();
			DataTable returnValue = new DataTable();
			StringBuilder sbWhere = new StringBuilder();
			string t2 = "";
			string sql = DAL.CommonFunction.GetSysSetting(DAL.ConnUrl.GetConnUrl(DbName), t2);
			if (string.Equals(sql, "0"))
			{
				sbWhere = new StringBuilder();
				sbWhere.Append(" AND (ctrl.CTRL_CODE = '15' or  ctrl.CTRL_CODE = '23' ) ");
			}
			sbMsg.Append("SELECT  cus.CUSID ROWID ,  cus.CUSID , ");
			sbMsg.Append(" cus.CUSNAME cusname ,  cus.ADDRESS cusaddress , ");
			sbMsg.Append(" '' pccusname ,  '' pccusaddress ,  '' beginDate ,  '' endDate , ");
			sbMsg.Append(" cus.TELPHONE cudphone ,  cus.BOSSNAME cusperson ,  cus.TELPHONE custel ,  cus.MOBILE cusmobile , ");
			sbMsg.Append(" convert(varchar(32) ,cus.CUSID)  cusphnum ,  '' cusmemo ,  '' cusfax , ");
			sbMsg.Append(" '' TRDDRI ,  '' UPPREC ,  '' VISDRI , ");
			sbMsg.Append(" cus.CARNUMBER bileno ,  cus.CARREMAIN biledescription , ");
			sbMsg.Append(" cus.INDUSTRY industry1 ,  '' industry2 ,  '' posdesk , ");
			sbMsg.Append(" cus.EMAIL email ,  '' attempt ,  cus.DELETED nouse , ");
			sbMsg.Append(" 0 iseditor,  0 version ,  '' deviceId ");
			sbMsg.Append(" FROM dbo.T_BASE_CUSTOMER cus ");
			sbMsg.Append(" LEFT JOIN dbo.T_SY_CTRLDETAIL cidtl ON cidtl.GRPID = cus.GRPID AND cidtl.DELETED = 0 LEFT JOIN dbo.T_SY_CTRL ctrl ON ctrl.CTRLID=cidtl.CTRLID ");
			bool flag = DAL.DataAccess.ExecuteNonQuery(DAL.ConnUrl.GetConnUrl(DbName), sbMsg.ToString()) > 0;
			returnValue = DAL.DataAccess.GetDataSet(DAL.ConnUrl.GetConnUrl(DbName), sbMsg.ToString() + " WHERE cus.DELETED=0 AND cus.BTYPEID ='" + EscapeSqlValue(Btypeid) + "' " + sbWhere.ToString()).Tables[0];
			string usableSql = "";
			int num2 = string.IsNullOrEmpty(usableSql) ? 0 : DAL.DataAccess.ExecuteNonQuery(DAL.ConnUrl.GetConnUrl(DbName), usableSql);
			return returnValue;
		}

		public override DataTable GetPtypeList(Model.JsonClass.PBSGetObject Model, ref int count, int pageSize, int pageIndex)
		{
			string pdatype = GetPdTypeList(Model.DbName, Comm.PBStype.CIMCAS_COD_PTYPE, Comm.PBSCOL.CIMCAS_COD_PTYPE, Model.Entity);
			string sql = "";
			string wareId = "";
			if (!string.IsNullOrEmpty(Model.WareId))
			{
				if (string.Equals(Model.WareId, ""))
				{
					wareId = " AND pk.WAREID=(CASE  WHEN (SELECT COUNT(*) FROM dbo.T_SY_OPERTYPE otp WHERE otp.DELETED=0 AND otp.OPERTYPEID='2'  AND otp.LABELABLE=2)>0 THEN '-1' else '23' END) ";
				}
				else
				{
					string[] sbSql = new string[5];
					sbSql[0] = " and exists( select 1 from dbo.T_Base_WareArea wap where wap.WAREID=pk.WAREID and wap.GRPID=dbo.fun_GetGrpIDByWareId('";
					sbSql[1] = EscapeSqlValue(Model.WareId);
					sbSql[2] = "')) and pk.WAREID='";
					sbSql[3] = EscapeSqlValue(Model.WareId);
					sbSql[4] = "' ";
					wareId = string.Concat(sbSql);
				}
			}
			if (!string.IsNullOrEmpty(Model.WareAreaID) && !string.IsNullOrEmpty(Model.WareAreaID.Trim()))
			{
				string[] sbSql = new string[11];
				sbSql[0] = " and exists( select 1 from dbo.T_Base_WareArea wap where wap.GRPID=pk.GRPID AND wap.WAREID=pk.WAREID and wap.GRPID=dbo.fun_GetGrpIDByWareId('";
				sbSql[1] = EscapeSqlValue(Model.WareAreaID);
				sbSql[2] = "') AND (PCNAME LIKE '%";
				sbSql[3] = EscapeSqlValue(Model.WareAreaID);
				sbSql[4] = "%')) ";
				sbSql[5] = "";
				sbSql[6] = "";
				sbSql[7] = "";
				sbSql[8] = "";
				sbSql[9] = "";
				sbSql[10] = "";
				wareId = string.Concat(sbSql);
			}
			sql = " UFP_PB_PTYPE '" + pdatype + "','" + EscapeSqlValue(wareId) + "'";
			System.Collections.Generic.Dictionary<string, object> parameter = new System.Collections.Generic.Dictionary<string, object>();
			parameter.Add("onlyCount", false);
			parameter.Add("page_index", pageIndex);
			parameter.Add("page_size", pageSize);
			return DAL.PageSqlDAL.GetQueryPager(DAL.ConnUrl.GetConnUrl(Model.DbName), sql, new DataTable(), parameter);
		}

		public override DataTable GetStockList(Model.JsonClass.PBSGetObject Model, ref int count, int pageSize, int pageIndex)
		{
			string sqlp = "";
			sqlp += GetPdTypeList(Model.DbName, Comm.PBStype.CIMCAS_COD_COMSTOCK, Comm.PBSCOL.CIMCAS_COD_COMSTOCK, Model.Entity);
			string pdatype = "";
			string sql = "";
			if (string.Equals(Model.WareId, ""))
			{
				pdatype = " AND sk.WAREID=(CASE  WHEN (SELECT COUNT(*) FROM dbo.T_SY_OPERTYPE otp WHERE otp.DELETED=0 AND otp.OPERTYPEID='2'  AND otp.LABELABLE=2)>0 THEN '-1' else '23' end) ";
			}
			else
			{
				string[] sbSql = new string[5];
				sbSql[0] = " AND exists( select 1 from dbo.T_Base_WareArea wap where wap.WAREID=sk.WAREID and wap.GRPID=dbo.fun_GetGrpIDByWareId('";
				sbSql[1] = EscapeSqlValue(Model.WareId);
				sbSql[2] = "')) AND sk.WAREID='";
				sbSql[3] = EscapeSqlValue(Model.WareId);
				sbSql[4] = "' ";
				pdatype = string.Concat(sbSql);
			}
			if (!string.IsNullOrEmpty(Model.WareAreaID))
			{
				string[] sbSql = new string[7];
				sbSql[0] = " AND exists( select 1 from dbo.T_Base_WareArea wap where wap.GRPID=sk.GRPID AND wap.WAREID=sk.WAREID and wap.GRPID=dbo.fun_GetGrpIDByWareId('";
				sbSql[1] = EscapeSqlValue(Model.WareAreaID);
				sbSql[2] = "') AND (PCNAME LIKE '%";
				sbSql[3] = EscapeSqlValue(Model.WareAreaID);
				sbSql[4] = "%')) ";
				sbSql[5] = "";
				sbSql[6] = "";
				pdatype = string.Concat(sbSql);
			}
			sql = " UFP_PB_COMSTOCK '" + sqlp + "','" + EscapeSqlValue(pdatype) + "'";
			System.Collections.Generic.Dictionary<string, object> parameter = new System.Collections.Generic.Dictionary<string, object>();
			parameter.Add("onlyCount", false);
			parameter.Add("page_index", pageIndex);
			parameter.Add("page_size", pageSize);
			return DAL.PageSqlDAL.GetQueryPager(DAL.ConnUrl.GetConnUrl(Model.DbName), sql, new DataTable(), parameter);
		}

#if false // repeat of EscapeSqlValue in IxreDex_12_0.OrderReportOfEType.cs
		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
#endif
	}
}
