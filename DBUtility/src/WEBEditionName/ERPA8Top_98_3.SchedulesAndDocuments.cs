using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override DataTable GetScheduleList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string DBName)
        {
            //数据访问类
            SqlHelper sqlhelper = new SqlHelper();

            #region 查询sql准备
            //日程表中，依附到表间的关系sql
            string sqlScheduleBind = "";
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                string[] strdate = { sqlScheduleBind, " IsBind=0 and (BeginTime>='", SqlText(begindate), "' and BeginTime<='", SqlText(enddate), "') " };
                sqlScheduleBind = string.Concat(strdate);
            }
            //带入员工id(登录id)
            if (!string.IsNullOrEmpty(userid))
            {
                sqlScheduleBind = string.Concat(sqlScheduleBind, "and UserID ='", SqlText(userid), "' ");
            }
            //带入员工全名
            if (!string.IsNullOrEmpty(fullname))
            {
                sqlScheduleBind = string.Concat(sqlScheduleBind, "and FullName LIKE '%", SqlText(fullname), "%' ");
            }
            //查询数据总总数
            count = (int)sqlhelper.ExecuteScalar(this.GetConnection(DBName), CommandType.Text, string.Concat("SELECT COUNT(ScheduleID) FROM erprexSchedule WHERE ", sqlScheduleBind));
            #endregion

            //数据库查询
            return sqlhelper.ExecuteDataTable(this.GetConnection(DBName), CommandType.Text, string.Concat("select top ", pagesize, " * from erprexSchedule WHERE ScheduleID NOT IN (select top ", page, " ScheduleID from erprexSchedule WHERE ", sqlScheduleBind, ") and ", sqlScheduleBind, " order by ScheduleID desc "));
        }

        public override int NewDocumentClassOrFiles(string type, string typeid, string parid, string classid, string loginid, string fileid, double filesize, string fileurl, string leveal, string fullname, string namepy, string DBName)
        {
            //数据访问类
            SqlHelper sqlhelper = new SqlHelper();
            StringBuilder sqlString = new StringBuilder();

            #region sql构造
            if (type.Equals("class"))
            {
                string[] strclass = { " insert erprexDocument(DocumentCID,parentid,DocumentMID,LoginId,CreationDTTM,FileID,FileSISE,Fileurl,CAFLevela,FullName,Name_py) values('", SqlText(classid), "','", SqlText(loginid), "','", DateTime.Now.ToString(), "','", SqlText(fileid), "',", filesize.ToString(), ",'", SqlText(fullname), "','", SqlText(fileurl), "','", DateTime.Now.ToString(), "','", DateTime.Now.ToString(), "') " };
                sqlString.Append(string.Concat(strclass));
            }
            else
            {
                string[] strfile = { " insert erprexDocument(DocumentCID,parentid,DocumentMID,LoginId,CreationDTTM,FileID,FileSISE,Fileurl,CAFLevela,FullName,Name_py) values('", SqlText(typeid), "','", SqlText(parid), "','", SqlText(leveal), "','", SqlText(fullname), "','", SqlText(namepy), "','", DateTime.Now.ToString(), "') " };
                sqlString.Append(string.Concat(strfile));
                sqlString.Append(string.Concat(" update erprxClass set ChileCount=ChileCount+1 where ClassID='", SqlText(parid), "' "));
            }
            #endregion

            //数据库执行
            return sqlhelper.ExecuteNonQuery(this.GetConnection(DBName), CommandType.Text, sqlString.ToString());
        }

        public override int UpdateDocumentClass(string type, string operation, string typeid, string newname, string DBName)
        {
            //数据访问类
            SqlHelper sqlhelper = new SqlHelper();
            StringBuilder sqlString = new StringBuilder();

            #region sql构造
            if (!type.Equals("class"))
            {
                //判断操作指令
                if (operation.Equals("Delete"))
                {
                    sqlString.Append(string.Concat(" update erprxClass set ChileCount=ChileCount+1 where ClassID='", SqlText(typeid), "' "));
                }
                else if (operation.Equals("Rename"))
                {
                    //执行重命名
                    string[] strrename = { " update erprexDocument set FullName='", SqlText(newname), "' where FileID='", SqlText(typeid), "' " };
                    sqlString.Append(string.Concat(strrename));
                }
            }
            #endregion

            //数据库执行
            return sqlhelper.ExecuteNonQuery(this.GetConnection(DBName), CommandType.Text, sqlString.ToString());
        }

        public override DataTable GetDocumentBySrc(string type, string src, string fullname, string leveal, string DBName)
        {
            //数据访问类
            SqlHelper sqlhelper = new SqlHelper();
            StringBuilder sqlString = new StringBuilder();

            #region sql构造
            if (type.Equals("class"))
            {
                sqlString.Append(string.Concat(" select * from erprexDocument where DocumentCID='", SqlText(src), "' "));
            }
            else
            {
                sqlString.Append(string.Concat(" select * from erprexDocument where FullName='", SqlText(fullname), "' and CAFLevela='", SqlText(leveal), "' "));
            }
            #endregion

            return sqlhelper.ExecuteDataTable(this.GetConnection(DBName), CommandType.Text, sqlString.ToString());
        }

        public override int RenameDocumentClassOrFile(string type, string fileid, string newname, string DBName)
        {
            //数据访问类
            SqlHelper sqlhelper = new SqlHelper();
            StringBuilder sqlString = new StringBuilder();

            #region sql构造
            if (type.Equals("class"))
            {
                string[] strclass = { " update erprxClass set Name='", SqlText(newname), "' where ClassID='", SqlText(fileid), "' " };
                sqlString.Append(string.Concat(strclass));
            }
            else
            {
                string[] strfile = { " update erprexDocument set FullName='", SqlText(newname), "' where FileID='", SqlText(fileid), "' " };
                sqlString.Append(string.Concat(strfile));
            }
            #endregion

            //数据库执行
            return sqlhelper.ExecuteNonQuery(this.GetConnection(DBName), CommandType.Text, sqlString.ToString());

        }

        //转义sql字符串中的单引号
#if false // repeat of ERPA8Top_98_3.PhotoQueryAndTypes.cs (SqlText): the copy there is built
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
