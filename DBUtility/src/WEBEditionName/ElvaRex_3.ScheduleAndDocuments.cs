/*
 * Reads and changes schedule and document-tree records for the database named by DBName, getting a
 * connection string from SQLConn and running text through the static DbHelperSQL helpers. Each
 * statement is assembled from numbered StringResources fragments, with caller values passed
 * through EscapeSqlLiteral and spliced in. In the document methods, the type argument is compared
 * with one resource string to choose between the file form and the class form of a statement. The
 * class rename uses the same fragments in UpdateDocumentClass and RenameDocumentClassOrFile.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;  //泛型
using System.Data.OleDb;      //数据库  
using System.Reflection;      //反射
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.SqlClient;
using System.Web;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Web.Security;
using System.Xml.XPath;
using System.IO.Ports;

using DBUtility;
using DBUtility.WEBEditionName;
using Holders;



namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3:BaseWEBEditionName
    {
        #region 获得日程列表  ElvaRex_3

        public override DataTable GetScheduleList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string DBName)
        {
            // Filters are appended in the order date range, user, name. The date range is added
            // only when both begindate and enddate are non-empty, so a single bound adds no date
            // filter at all.
            string strWhere = "";
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                string[] strArray = new string[6];
                strArray[0] = strWhere;
                strArray[1] = StringResources.GetString(497415);
                strArray[2] = EscapeSqlLiteral(begindate);
                strArray[3] = StringResources.GetString(221000);
                strArray[4] = EscapeSqlLiteral(enddate);
                strArray[5] = StringResources.GetString(497458);
                strWhere = string.Concat(strArray);
            }
            if (!string.IsNullOrEmpty(userid))
            {
                strWhere = string.Concat(strWhere, StringResources.GetString(497481), EscapeSqlLiteral(userid), StringResources.GetString(28787));
            }
            if (!string.IsNullOrEmpty(fullname))
            {
                strWhere = string.Concat(strWhere, StringResources.GetString(497522), EscapeSqlLiteral(fullname), StringResources.GetString(160663));
            }

            // The count query's scalar is cast straight to int, so it must come back as a non-null
            // integer.
            count = (int)DbHelperSQL.GetSingle(new SQLConn().GetConn(DBName), string.Format(StringResources.GetString(497577) + strWhere));

            // The page template takes pagesize as {0}, the assembled filter as {1} and page as
            // {2}, so the same filter governs both count and page.
            return DbHelperSQL.Query(new SQLConn().GetConn(DBName), string.Format(StringResources.GetString(497680), pagesize, strWhere, page)).Tables[0];
        }
        #endregion

        #region 新增文档分类或者文件  ElvaRex_3
        /// <summary>
        /// 新增文档分类或者文件
        /// </summary>
        /// <param name="type">type</param>
        /// <param name="typeid">更改的ID</param>
        /// <param name="parid">上级ID</param>
        /// <param name="classid">分类ID</param>
        /// <param name="loginid">用户ID</param>
        /// <param name="fileid">加工后的ID</param>
        /// <param name="filesize">大小</param>
        /// <param name="fileurl">文件路径</param>
        /// <param name="leveal">级别</param>
        /// <param name="fullname">用户名</param>
        /// <param name="namepy">分组</param>
        /// <param name="DBName">版本库</param>
        public override int NewDocumentClassOrFiles(string type, string typeid, string parid, string classid, string loginid, string fileid, double filesize, string fileurl, string leveal, string fullname, string namepy, string DBName) 
        {
            var sbsqlstr = new StringBuilder();
            // The file branch writes one record with classid, loginid, fileid, filesize, fullname
            // and fileurl. It adds three timestamps from separate DateTime.Now calls in the same
            // resource format. filesize is written with the current culture's ToString.
            if (type == StringResources.GetString(499439))//文档
            {
                sbsqlstr.Append(string.Concat(StringResources.GetString(499448)
                    , EscapeSqlLiteral(classid), StringResources.GetString(64599), EscapeSqlLiteral(loginid), StringResources.GetString(64599)
                    , DateTime.Now.ToString(StringResources.GetString(64649))
                    , StringResources.GetString(64599)
                    , EscapeSqlLiteral(fileid), StringResources.GetString(32659), filesize.ToString(), StringResources.GetString(499710)
                    , EscapeSqlLiteral(fullname), StringResources.GetString(64599), EscapeSqlLiteral(fileurl),
                    StringResources.GetString(64599), DateTime.Now.ToString(StringResources.GetString(64649))
                    , StringResources.GetString(499715)
                    , DateTime.Now.ToString(StringResources.GetString(64649)),
                    StringResources.GetString(222094)));
            }
            else
            {
                // The class branch puts two statements in one batch: the first uses typeid, parid,
                // leveal, fullname, namepy and a timestamp, and the second is keyed on parid
                // alone.
                sbsqlstr.Append(string.Concat(StringResources.GetString(499730),
                    EscapeSqlLiteral(typeid), StringResources.GetString(64599), EscapeSqlLiteral(parid), StringResources.GetString(64599),
                    EscapeSqlLiteral(leveal), StringResources.GetString(499964), EscapeSqlLiteral(fullname), StringResources.GetString(64599),
                    EscapeSqlLiteral(namepy), StringResources.GetString(499715), DateTime.Now.ToString(StringResources.GetString(64649)), StringResources.GetString(322555)));
                sbsqlstr.Append(string.Concat(StringResources.GetString(499987), EscapeSqlLiteral(parid), StringResources.GetString(500157)));
            }
            // The value returned is whatever DbHelperSQL.ExecuteSql reports for the whole batch.
            return DbHelperSQL.ExecuteSql(new SQLConn().GetConn(DBName), (sbsqlstr.ToString()));
        }
        #endregion

        #region 更新文档分类或者文件  ElvaRex_3
        /// <summary>
        /// 更新文档分类或者文件
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="operation">操作</param>
        /// <param name="typeid">操作的ID</param>
        /// <param name="newname">分类名</param>
        /// <param name="DBName">版本库</param>
        public override int UpdateDocumentClass(string type, string operation, string typeid, string newname, string DBName) 
        {
            var sbsqlstr = new StringBuilder();
            // For the file type, and for any operation other than the two matched codes, nothing
            // is appended and an empty command text goes to ExecuteSql.
            if (type == StringResources.GetString(499439))//文档
            {

            }
            else
            {
                if (operation == StringResources.GetString(500192))//删除
                {
                    // Delete uses the same leading and closing fragments that the class branch of
                    // NewDocumentClassOrFiles applies to parid, here keyed on typeid.
                    sbsqlstr.Append(string.Concat(StringResources.GetString(499987)
                        , EscapeSqlLiteral(typeid), StringResources.GetString(500157)));
                }
                else if (operation == StringResources.GetString(500199))//重命名
                {
                    // These are the same fragments as the class form of RenameDocumentClassOrFile,
                    // with typeid as the key.
                    sbsqlstr.Append(string.Concat(
                        StringResources.GetString(500212), EscapeSqlLiteral(newname), StringResources.GetString(500301), EscapeSqlLiteral(typeid),
                        StringResources.GetString(500157)));
                }
            }
            return DbHelperSQL.ExecuteSql(new SQLConn().GetConn(DBName), (sbsqlstr.ToString()));
        }
        #endregion

        #region 根据源获得文档信息  ElvaRex_3
        /// <summary>
        /// 根据原ID获得文档信息
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="src">原ID</param>
        /// <param name="fullname">用户名</param>
        /// <param name="leveal">级别</param>
        /// <param name="DBName">版本库</param>
        public override DataTable GetDocumentBySrc(string type, string src, string fullname, string leveal, string DBName)
        {
            var sbsqlstr = new StringBuilder();
            if (type == StringResources.GetString(499439))//文档
            {
                // The file form looks up by src; the class form ignores src and filters by
                // fullname and leveal instead.
                sbsqlstr.Append(string.Concat(
                    StringResources.GetString(500334), EscapeSqlLiteral(src),
                    StringResources.GetString(500157)));
            }
            else
            {
                sbsqlstr.Append(string.Concat(
                    StringResources.GetString(500429), EscapeSqlLiteral(fullname), StringResources.GetString(500536), EscapeSqlLiteral(leveal), StringResources.GetString(500157)));
            }
            return DbHelperSQL.Query(new SQLConn().GetConn(DBName), (sbsqlstr.ToString())).Tables[0];
        }
        #endregion

        #region 重命名文档分类或文件  ElvaRex_3
        /// <summary>
        /// 重命名文档分类或者文件
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="fileid">更改的ID</param>
        /// <param name="newname">新的名称</param>
        /// <param name="DBName">版本库</param>
        public override int RenameDocumentClassOrFile(string type, string fileid, string newname, string DBName) 
        {
            var sbsqlstr = new StringBuilder();
            if (type == StringResources.GetString(499439))//文档
            {
                // Files and classes use different rename statements. Both take newname first and
                // fileid second, and the class form matches the rename operation of
                // UpdateDocumentClass.
                sbsqlstr.Append(string.Concat(StringResources.GetString(500565),
                    EscapeSqlLiteral(newname), StringResources.GetString(500644), EscapeSqlLiteral(fileid), StringResources.GetString(500157)));
            }
            else
            {
                sbsqlstr.Append(string.Concat(StringResources.GetString(500212),
                    EscapeSqlLiteral(newname), StringResources.GetString(500301), EscapeSqlLiteral(fileid), StringResources.GetString(500157)));
            }
            return DbHelperSQL.ExecuteSql(new SQLConn().GetConn(DBName), (sbsqlstr.ToString()));
        }  
        #endregion
    }
}
