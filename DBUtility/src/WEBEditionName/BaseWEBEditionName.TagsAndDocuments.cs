using System;
using System.Data;
using System.Linq;
using System.Text;
using Holders;
using Model.JsonClass;

namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {
#if false // repeat of BaseWEBEditionName.AbstractWebQueries.cs (NewDocumentClassOrFiles): the copy there is built
        /// <summary>
        /// 数据字典表信息.
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="typeid">类型ID</param>
        /// <param name="parid">父ID</param>
        /// <param name="classid">分类ID</param>
        /// <param name="loginid">登陆人ID</param>
        /// <param name="fileid">文件ID</param>
        /// <param name="filesize">文件大小</param>
        /// <param name="fileurl">文件url</param>
        /// <param name="leveal">密级</param>
        /// <param name="fullname">完整名称</param>
        /// <param name="namepy">拼音首字母名称</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>执行结果</returns>
        public abstract int NewDocumentClassOrFiles(string type, string typeid, string parid, string classid, string loginid, string fileid, double filesize, string fileurl, string leveal, string fullname, string namepy, string DBName); 
#endif
        /// <summary>
        /// 表情功能(检查用户)
        /// </summary>
        /// <param name="loginid">用户ID</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>检查结果</returns>
        public int OpenMessageRights(string loginid, string DBName)
        {
            int resultsType = IntConstants.Get(78384);
            string sqlNew = StringResources.GetString(533645);
            string value = DtHelper.GetWebSQLHelper(DBName).GetSingleString(sqlNew, IntConstants.Get(78388));
            //判断是否有此用户
            if (value == StringResources.GetString(22588))
            {
                string sqlType = StringResources.GetString(1376250) + loginid + StringResources.GetString(1376361);
                DataTable d = DtHelper.GetWebSQLHelper(DBName).Query(sqlType).Tables[IntConstants.Get(78392)];
                if (d.Rows.Count > IntConstants.Get(78396))
                {
                    if (d.Rows[IntConstants.Get(78400)][IntConstants.Get(78404)].ToString() == StringResources.GetString(22588))
                    {
                        resultsType = IntConstants.Get(78408);
                    }
                    else
                    {
                        resultsType = IntConstants.Get(78412);
                    }
                }
            }
            else
            {
                resultsType = IntConstants.Get(78416);
            }

            return resultsType;
        }

        /// <summary>
        /// 查询标签(分页)   标签分类
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pagesize">查询条数</param>
        /// <param name="labelTag">查询标签标记</param>
        /// <param name="count">总数</param>
        /// <param name="ClassName">分类名称</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>DataTable</returns>
        public DataTable GetTagsList(int page, int pagesize, string labelTag, ref int count, string ClassName, string DBName)
        {
            string sqlCountWhere = string.Empty;
            string content = string.Empty;
            using var conn = DBUtilityFactory.DBHelperMHR.GetLocalhost(DBName);
            int? commandTimeout = null;
            if (labelTag == StringResources.GetString(1376412))
            {
                sqlCountWhere = "";
                if ((string.IsNullOrEmpty(ClassName) ? 1 : 0) == IntConstants.Get(78420))
                {
                    sqlCountWhere += StringResources.GetString(1376419) + ClassName + StringResources.GetString(396578);
                }

                count = DapperExtensions.ExecuteSingle<int>(conn, IntConstants.Get(78424), StringResources.GetString(1376464) + sqlCountWhere, null, null, commandTimeout, CommandType.Text);
                if (page != IntConstants.Get(78432) || pagesize != IntConstants.Get(78436))
                {
                    content = string.Format(StringResources.GetString(1377522), sqlCountWhere, (object)(page + IntConstants.Get(78444)), (object)(page + pagesize));
                }
                else
                {
                    content = StringResources.GetString(1376892) + sqlCountWhere;
                }

                return DapperExtensions.ExecuteDataTable(conn, content, null, null, commandTimeout, CommandType.Text);
            }
            //查询标签
            else
            {
                sqlCountWhere = "";
                if ((string.IsNullOrEmpty(ClassName) ? 1 : 0) == IntConstants.Get(78452))
                {
                    sqlCountWhere += StringResources.GetString(1378742) + ClassName + StringResources.GetString(396578);
                }

                count = DapperExtensions.ExecuteSingle<int>(conn, IntConstants.Get(78456), StringResources.GetString(1378787) + sqlCountWhere, null, null, commandTimeout, CommandType.Text);

                if (page != IntConstants.Get(78464) || pagesize != IntConstants.Get(78468))
                {
                    content = string.Format(StringResources.GetString(1379899), sqlCountWhere, (object)(page + IntConstants.Get(78476)), (object)(page + pagesize));
                }
                else
                {
                    content = StringResources.GetString(1379223) + sqlCountWhere;
                }
                return DapperExtensions.ExecuteDataTable(conn, content, null, null, commandTimeout, CommandType.Text);
            }
        }

        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="PTypeID">类型ID</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>执行结果</returns>
        public int DeleteRelationship(string PTypeID, string DBName)
        {
            int x = IntConstants.Get(78492);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(1382137));

            using var conn = DBUtilityFactory.DBHelperMHR.GetLocalhost(DBName);
            int? count = null;
            CommandType? flag = null;
            x = ConnectionSqlExecutor.Execute(conn, strSql.ToString(), new
            {
                PTypeID = PTypeID
            }, null, count, flag);
            return x;
        }

        /// <summary>
        /// 数据字典表信息.
        /// </summary>
        /// <param name="fileExtension">文件的后缀名</param>
        /// <param name="type">类型</param>
        /// <param name="typeid">类型ID</param>
        /// <param name="parid">父ID</param>
        /// <param name="classid">分类ID</param>
        /// <param name="loginid">登陆人ID</param>
        /// <param name="fileid">文件ID</param>
        /// <param name="filesize">文件大小</param>
        /// <param name="fileurl">文件url</param>
        /// <param name="leveal">密级</param>
        /// <param name="fullname">完整名称</param>
        /// <param name="namepy">拼音首字母名称</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>执行结果</returns>
        public int NewDocumentClassOrFiles(string fileExtension, string type, string typeid, string parid, string classid, string loginid, string fileid, double filesize, string fileurl, string leveal, string fullname, string namepy, string DBName)
        {
            //添加记录
            StringBuilder strSql1 = new StringBuilder();
            if (type == StringResources.GetString(499439))
            {
                strSql1.Append(StringResources.GetString(1382405) + fileExtension
                    + StringResources.GetString(64599) + classid
                    + StringResources.GetString(64599) + loginid
                    + StringResources.GetString(64599) + DateTime.Now.ToString(StringResources.GetString(64649))
                    + StringResources.GetString(64599) + fileid
                    + StringResources.GetString(32659) + filesize.ToString()
                    + StringResources.GetString(499710) + fullname
                    + StringResources.GetString(64599) + fileurl
                    + StringResources.GetString(64599) + DateTime.Now.ToString(StringResources.GetString(64649))
                    + StringResources.GetString(499715) + DateTime.Now.ToString(StringResources.GetString(64649))
                    + StringResources.GetString(222094));
            }
            else
            {
                strSql1.Append(StringResources.GetString(499730) + typeid
                    + StringResources.GetString(64599) + parid
                    + StringResources.GetString(64599) + leveal
                    + StringResources.GetString(499964) + fullname
                    + StringResources.GetString(64599) + namepy
                    + StringResources.GetString(499715) + DateTime.Now.ToString(StringResources.GetString(64649))
                    + StringResources.GetString(322555));
                strSql1.Append(StringResources.GetString(499987) + parid + StringResources.GetString(500157));
            }

            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql1.ToString());
        }

        /// <summary>
        /// 删除用户权限
        /// </summary>
        /// <param name="LoginID">登入用户ID</param>
        /// <param name="Num">编号</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>执行结果</returns>
        public int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            using var conn = DBUtilityFactory.DBHelperMHR.GetLocalhost(DBName);

            object row = new KeyValueParameters2<string, string>(LoginID, DateTime.Now.ToString(StringResources.GetString(555975)));

            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(1387117));
            strSql.Append(StringResources.GetString(1387297));
            strSql.Append(StringResources.GetString(1387410));
            strSql.Append(StringResources.GetString(1387523));
            strSql.Append(StringResources.GetString(1387636));
            strSql.Append(StringResources.GetString(1387749));
            strSql.Append(StringResources.GetString(1387862));
            strSql.Append(StringResources.GetString(1387975));
            strSql.Append(StringResources.GetString(1388088));
            strSql.Append(StringResources.GetString(1388211));
            strSql.Append(StringResources.GetString(1388423));
            strSql.Append(StringResources.GetString(1388597));
            strSql.Append(StringResources.GetString(1388757));

            int? count = null;
            return DapperExtensions.ExecuteSingle<int>(conn, IntConstants.Get(78804), strSql.ToString(), row, null, count, CommandType.Text);
        }


    }
}
