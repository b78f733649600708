using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
	public partial class IxreDex_12_0 : BaseWEBEditionName
	{
		#region 班组设置--特有

        /// <summary>
        /// 获取文件列表--特有 ,保存页面特有
        /// </summary>
        /// <param name="type"></param>
        /// <param name="src"></param>
        /// <param name="fullname"></param>
        /// <param name="leveal"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>new
        public override DataTable GetDocumentBySrc(string type, string src, string fullname, string leveal, string DBName)
        {
            StringBuilder sqlstr = new StringBuilder();
            if (type == "a_file_type")
            {
                sqlstr.AppendFormat(@" select 
                        a.showid,
                        a.fileid,
	                    a.filename,
	                    a.subject,
	                    a.showorder,
	                    a.src_path,
	                    a.show_path,
	                    a.photo_isshow,
	                    a.photo_iscomment,
		                a.photo_flag,
                        a.leveal
                        from t_document_col a 
	                    {0}", String.Format("where a.parentid = '{0}'", SqlText(src)));
            }
            else
            {
                sqlstr.AppendFormat(@" select 
                        a.showid,
                        a.fileid,
	                    a.filename,
	                    a.subject,
	                    a.showorder,
	                    a.src_path,
	                    a.show_path,
	                    a.photo_isshow,
	                    a.photo_iscomment,
		                a.photo_flag,
                        a.leveal
                        from (select * from dbo.t_document_col) a left outer join ( select * from dbo.t_file_photosfix) d on a.fileid = d.fileid
                        {0}", String.Format("where d.srcnumber = '{0}' and d.filepath = 'Attachment' and d.filename = '.jpg' and a.leveal = '{1}'", SqlText(fullname), SqlText(leveal)));
            }
            DataTable dt = SQLServerHelper.QueryDataTable(BaseConfiguration.GetConnString(DBName), sqlstr.ToString());
            return dt;
        }

        /// <summary>
        /// 重命名文件夹--特有
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fileid"></param>
        /// <param name="newname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>new
        public override int RenameDocumentClassOrFile(string type, string fileid, string newname, string DBName)
        {
            StringBuilder sqlstr = new StringBuilder();
            if (type == "a_file_type")
            {
                sqlstr.AppendFormat(@"update t_document_col {0} where fileid = '{1}'",
                                String.Format("set filename = '{0}'", SqlText(newname)), SqlText(fileid));
            }
            else
            {
                sqlstr.AppendFormat(@"update t_document_col {0} where fileid = '{1}'",
                                String.Format("set [subject] = '{0}'", SqlText(newname)), SqlText(fileid));
            }
            return SQLServerHelper.ExecuteSql(BaseConfiguration.GetConnString(DBName), sqlstr.ToString());
        }

        #endregion
        #region 考勤系统--特有

        /// <summary>
        /// 根据班组ID删除班组--特有
        /// </summary>
        /// <param name="num">班组ID</param>
        /// <returns></returns>具体操作
        /// 需删除班组表，班组员工表
        public override int DelTeam(string num, string DBName)
        {
            StringBuilder sb = new StringBuilder("begin tran DELETE FROM T_TeamPerson WHERE TeamNumber = '" + SqlText(num));
            sb.AppendFormat(@"' DELETE FROM T_Team WHERE TeamNumber = '{0}'", SqlText(num));//删除
            sb.AppendFormat(@" UPDATE T_Person SET Warrant = '普通' WHERE Warrant = '班组长' AND Number = '{0}'", SqlText(num));
            sb.AppendFormat(@" UPDATE T_Person SET Department = '无' WHERE Number = '{0}' commit tran", SqlText(num));
            return SQLServerHelper.ExecuteSql(BaseConfiguration.GetConnString(DBName), sb.ToString());
        }
        /// <summary>
        /// 获取适用考勤时间列表--特有
        /// </summary>
        /// <param name="teamid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>new
        public override DataTable GetAttenIntervalList(string teamid, string DBName)
        {
            StringBuilder sb = new StringBuilder("s_groupatten_a" + String.Format(@"AND t.TeamNumber = '{0}'", SqlText(teamid)) + " ORDER BY a.StartDate DESC");//进度时间降序
            DataTable dt = SQLServerHelper.QueryDataTable(BaseConfiguration.GetConnString(DBName), sb.ToString());
            return dt;
        }
        #endregion
        #region 数码相册--特有

        /// <summary>
        /// 获取相片数据--特有 ,展览相片专用,展览相片类型特有
        /// </summary>
        /// <param name="numcount"></param>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>new
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            StringBuilder sbwarrant = new StringBuilder();
            if (ptypeid != String.Empty)
            {
                sbwarrant.AppendFormat(@" {0} {1} {2} {3} {4}", "s_photos_p_w", SqlText(ptypeid), "s_photos_p_w_b", SqlText(numcount), String.Empty);
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(@" select 	
            row_number() over(order by addtime) as rn,
            photosid,
	        filepath,
	        filename,
	        addman,
	        warrant_a,
	        sizenumber,
	        photodesc,
	        yearno,
	        ComapnyName,
            addtime
            from t_file_photos 

        {0}

   
            {1}  
              


            Select ptypeid, phototypename, photoshow, photonum, isrecommend, isshow, isprotected, phototypeleveal, photodesc ,created_at, updated_at, deleted_at
            from t_photos_phototype

{2}  
       
    ", String.Empty, sbwarrant.ToString(), "s_photos_p_n");
            return SQLServerHelper.QueryDataTable(BaseConfiguration.GetConnString(DBName), sb.ToString());
        }

        /// <summary>
        /// 获取相片数据 ,展览相片专用,照片墙相片类型特有
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>new
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder sbwarrant = new StringBuilder();
            if (ptypeid != String.Empty)
            {
                sbwarrant.AppendFormat(@"{0} {1} {2} ", "s_photos_p_w", SqlText(ptypeid), String.Empty);
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(@" select 	
            row_number() over(order by addtime) as rn,
            photosid,
	        filepath,
	        filename,
	        addman,
	        warrant_a,
	        sizenumber,
	        photodesc,
	        yearno,
	        ComapnyName,
            addtime
            from t_file_photos 

        {0}

   
            {1}  
              


            Select ptypeid, phototypename, photoshow, photonum, isrecommend, isshow, isprotected, phototypeleveal ,photodesc,created_at, updated_at, deleted_at
            from t_photos_phototype

{2}  
       
    ", String.Empty, sbwarrant.ToString(), "s_photos_p_n2");
            return SQLServerHelper.QueryDataTable(BaseConfiguration.GetConnString(DBName), sb.ToString());
        }

        /// <summary>
        /// 获取展览轮播相片,特有
        /// </summary>
        /// <param name="numcount"></param>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>new
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder sbwarrant = new StringBuilder();
            if (ptypeid.Trim().ToLower() != "")
            {
                sbwarrant.AppendFormat(@"{0} {1} {2} {3} {4} ", "s_photos_p_w", SqlText(ptypeid), "s_photos_p_w_e", SqlText(numcount), String.Empty);
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(@" select 	
            photosid,
	        filepath,
	        filename,
	        addman,
	        warrant_a,
	        sizenumber,
	        photodesc,
	        yearno,
	        ComapnyName,
            addtime
            from t_file_photos 

        {0}

 
    ", sbwarrant.ToString());
            return SQLServerHelper.QueryDataTable(BaseConfiguration.GetConnString(DBName), sb.ToString());
        }

        #endregion
        #region 工程管理日志--特有
        /// <summary>
        /// 获取Unit类型，施工单位即分包商,建设单位,监理单位,设计单位 ---特有
        /// </summary>
        /// <returns></returns>new
        public override DataTable GetUnitName(string typeid, string DBName)
        {
            string sql = "s_daily_u_name" + SqlText(typeid);
            DataTable dt = SQLServerHelper.QueryDataTable(BaseConfiguration.GetConnString(DBName), sql);
            return dt;
        }

        #endregion
        #region 客户管理--特有
        /// <summary>
        /// 获取客户集合，保存页面导出数据特有,导出连接数据功能专用 --特有
        /// </summary>
        /// <returns></returns>new
        public override DataTable GetBtypecuslodeExcel(string DBName)
        {
            string sql = String.Format("s_btype_e");
            DataTable dt = SQLServerHelper.QueryDataTable(BaseConfiguration.GetConnString(DBName), sql);
            return dt;
        }

        #endregion

#if false // repeat of src/IxreDex_12_0.cs (SqlText): the copy there is built
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
