using DBUtility.WEBEditionName;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

/// <summary>
/// 销售管家Ａ８
/// </summary>
namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 加入或离开房间
        /// </summary>
        /// <param name="Guid">会话标识</param>
        /// <param name="deleted">(0::加入，１:离开)</param>
        /// <param name="VirualName">客户姓名</param>
        /// <returns></returns>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (VirualName == "" || VirualName == null)
            {
                VirualName = CustomersVisit.GetCustomerName(BaseCommon.IPAddress, VirualName, "kf");
            }
            else
            {
                VirualName = "";
            }
            string[] str = ToolFast.GetNewArr(7);
            str[0] = "exec Websoft_HY_LeavingorRestong '";
            str[1] = EscapeSqlText(deleted);
            str[2] = "','";
            str[3] = EscapeSqlText(Guid);
            str[4] = "','";
            str[5] = EscapeSqlText(VirualName);
            str[6] = "'";
            string strSql = ToolFast.GetString(str);
            int result = SqlDbHelper.ExecuteNonQuery(BaseConfiguration.ConnectionString(DbName), CommandType.Text, strSql);
            return result > 0 ? true : false;
        }

        /// <summary>
        /// 根据客户姓名关键字搜索符合客户信息
        /// </summary>
        /// <param name="name">客户姓名关键字</param>
        /// <param name="pagesize">每页条数</param>
        /// <param name="page">页码</param>
        /// <param name="parid">企业ID</param>
        /// <returns></returns>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid,string DBName)
        {
            string LikerStr = "";
            if (parid != "" && parid != null)//企业ID
            {
                LikerStr = ToolFast.BaseFilterStr("a.Layer", parid);
            }
            else
            {
                LikerStr = ToolFast.BaseFilterStr("a.Layer", "Comkey");
            }
            if (name != "" && name != null)//客户姓名（如果为空则不加入条件）
            {
                LikerStr = ToolFast.GetString(LikerStr, ToolFast.BaseFilterStr("a.Cus_Name", name));
            }
            string strsql = ToolFast.GetString("select * from (select top ", pagesize, " * from (select top ", page + pagesize, " * from V2008_Cus_InfoAddition a where 1=1 ", LikerStr, " order by Cus_DateAdded desc) as newtab order by Cus_DateAdded) as newtab2 order by Cus_DateAdded desc");
           DataTable dt = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeQueryList(strsql);
            return dt;
        }

        /// <summary>
        /// 根据客户姓名关键字搜索符合客户信息
        /// </summary>
        /// <param name="parid">企业ID</param>
        /// <returns></returns>
        public override DataTable GetCustomerAdds(string parid,string DBName)
        {
            string LikerStr = "";
            if (parid != "" && parid != null)//企业ID
            {
                if (parid == "0")
                {
                    LikerStr = ToolFast.GetString(LikerStr, string.Format(" and DefaultValue=91791"));
                }
                else
                {
                    LikerStr = ToolFast.GetString(LikerStr, ToolFast.BaseFilterStr("Layer", parid));
                }
            }
            string Add_Sql = ToolFast.GetString(@"SELECT * FROM Web_AddColumn WHERE  1=1 ", LikerStr);
            DataTable dt = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeQueryList(Add_Sql);
            return dt;
        }
        /// <summary>
        /// 根据客户姓名关键字搜索符合客户信息
        /// </summary>
        /// <param name="name">客户姓名关键字</param>
        /// <param name="parid">企业ID</param>
        /// <returns></returns>
        public override int GetCustomerCount(string name, string parid,string DBName)
        {
            string LikerStr = "";
            if (parid != "" && parid != null)//企业ID
            {
                LikerStr = ToolFast.BaseFilterStr("a.Layer", parid);
            }
            else
            {
                LikerStr = ToolFast.BaseFilterStr("a.Layer", "Comkey");
            }
            if (name != "" && name != null)//客户姓名（如果为空则不加入条件）
            {
                LikerStr = ToolFast.GetString(LikerStr, ToolFast.BaseFilterStr("a.Cus_Name", name));
            }
            string count_Sql = ToolFast.GetString(@"SELECT * FROM V2008_Cus_InfoAddition a WHERE 1=1 ", LikerStr);
            return CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).GetRecordCount(count_Sql);
        }
        /// <summary>
        /// 回退表记录
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            string strsql = ToolFast.GetString("select * from (select top ", pagesize, " * from (select top ", page + pagesize, " * from V2008_Back_Cus_InfoAddition where Cus_CasNub='", EscapeSqlText(parid), "' order by Cus_DateAdded desc) as newtab order by Cus_DateAdded) as newtab2 order by Cus_DateAdded desc");
           DataTable dt = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeQueryList(strsql);
            return dt;
        }

        public override int GetCustomerCountBack(string parid, string DBName)
        {
            string LikerStr = "";
            LikerStr = ToolFast.BaseFilterStr("Cus_CasNub", parid);
            string count_Sql = ToolFast.GetString(@"SELECT * FROM V2008_Back_Cus_InfoAddition WHERE 1=1 ", LikerStr);
            return CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).GetRecordCount(count_Sql);
        }
        /// <summary>
        /// 获取行业类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetIndustryType(string DBName)
        {
            string Sql = @"select * from V2008_industry_Tree order by treenum ";
            DataTable dt = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeQueryList(Sql);
            return dt;
        }
        public override bool DelTrade( int Nub, string DBName)
        {
            string strSql = ToolFast.GetString("exec Websoft_HY_Trade 3,", Nub);
            int Result = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeStoreProcDataSet(strSql);
            return Result > 0 ? true : false;
        }

        /// <summary>
        /// 添加自定义行业类型
        /// </summary>
        /// <returns></returns>
        public override bool AddTrade(string tradeName,string DBName)
        {
            string strSql = ToolFast.GetString(" exec Websoft_HY_Trade 1,0,'", EscapeSqlText(tradeName), "'");
            DataSet ds = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeQuery(strSql);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToInt32(ds.Tables[0].Rows[0]["onId"]) > 1)
                {
                    string StrSql = ToolFast.GetString("exec Websoft_HY_Trade 2,", ds.Tables[0].Rows[0]["onId"], ",0,'", EscapeSqlText(tradeName), "'");
                    int Result = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeStoreProcDataSet(StrSql);
                    return Result > 0 ? true : false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                string SqlStr = ToolFast.GetString("exec Websoft_HY_Trade 2,0,0,'", EscapeSqlText(tradeName), "'");
                int Result2 = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeStoreProcDataSet(SqlStr);
                return Result2 > 0 ? true : false;
            }
        }

        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {

            string and_str_where_wap = "";
            if (loginId != "" && loginId != null)
            {
                and_str_where_wap += ToolFast.GetString(" and a.customers ='", EscapeSqlText(loginId), "'");//限制查看自已的客户的跟进记录
            }
            if (cusname != "" && cusname != null)
            {
                and_str_where_wap += ToolFast.GetString(" and a.Cus_Name like '%", EscapeSqlText(cusname), "%'");
            }
            if (nub != "" && nub != null)
            {
                and_str_where_wap += ToolFast.GetString(" and Cus_Nub ='", EscapeSqlText(nub), "'");
            }

            string sql = ToolFast.GetString("select * from (select top ", pageSize, " *  from (select top ", page + pageSize, @" a.*,b.Cus_OtherName rtype_name 
            from V2008_offices_tab a
            left outer join V2008_Cus_InfoAddition b on a.marketnub=b.Cus_Nub
            where 1=1 ", and_str_where_wap, " order by Cus_LastOfficeDate desc)as newtab order by Cus_LastOfficeDate) as newtab2 order by Cus_LastOfficeDate desc");
            // 获取总数条用的
            string searchSql = @"select * from (select top ";
            searchSql = ToolFast.GetString(searchSql, " 1000000000");
            searchSql = ToolFast.GetString(searchSql, @" 
             a.*,b.Cus_OtherName rtype_name 
             from V2008_offices_tab a left outer join V2008_Cus_InfoAddition b on a.marketnub=b.Cus_Nub where 1=1 ", and_str_where_wap, "  order by Cus_LastOfficeDate desc)as newtab");
            DataTable dt = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeQueryList(sql);
            count = CommonFast.ConvertToInt32(CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).GetRecordCount(searchSql));
            return dt;
        }

        public override DataTable GetCusName(string DBName)
        {
            string Sql = "";
            DataTable dt = CServices.GetCDADataHandler(BaseConfiguration.ConnectionString(DBName)).InvokeQueryList(Sql);
            return dt;
        }

#if false // repeat of ERPA8Top_98_3.CheckTableAndMemos.cs (EscapeSqlText): the copy there is built
        private static string EscapeSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
#endif
    }
}
