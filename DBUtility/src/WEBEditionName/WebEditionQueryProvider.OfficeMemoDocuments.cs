using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.Text;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data.Sql;
using System.Security;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        #region 办公备忘

        //办公备忘
        public override DataTable GetMemoList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string state, string typeid, string DBName)
        {
            string wheresql = "";
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                string[] strsql = new string[6];
                strsql[0] = wheresql;
                strsql[1] = " and (CreateTime>='";
                strsql[2] = EscapeSqlLiteral(begindate);
                strsql[3] = "' AND CreateTime<='";
                strsql[4] = EscapeSqlLiteral(enddate);
                strsql[5] = "')";
                wheresql = string.Concat(strsql);
            }
            if (!string.IsNullOrEmpty(userid))
            {
                wheresql = string.Concat(wheresql, " and (CreateTime)='", EscapeSqlLiteral(userid), "')");
            }
            if (!string.IsNullOrEmpty(fullname))
            {
                wheresql = string.Concat(wheresql, " and (UserName like ('%", EscapeSqlLiteral(fullname), "%'))");
            }
            if (!string.IsNullOrEmpty(state))
            {
                if (state == "1")
                {
                    wheresql = string.Concat(wheresql, " and (State=1)");
                }
                else
                {
                    wheresql = string.Concat(wheresql, " and (State=0)");
                }
            }
            if (!string.IsNullOrEmpty(typeid))
            {
                wheresql = string.Concat(wheresql, " and (TypeId ='", EscapeSqlLiteral(typeid), "')");
            }
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(DBConnstring.GetConnectionString(DBName), string.Concat("Select count(Id) from Sys_Memo where 1=1  ", wheresql)));
            DataTable dt = SqlHelper.ExecuteDataTable(DBConnstring.GetConnectionString(DBName), string.Concat("Select Top ", pagesize, " ID,TypeId,State,[Level],CreateTime,UserName,title,EditTime from Sys_Memo where 1=1  ", wheresql, " and  ID >any(select Top ", page, "ID from Sys_Memo where 1=1   ", wheresql, " order by CreateTime  desc  ) order by CreateTime  desc"));
            return dt;
        }

        //获取备忘日志
        public override DataTable GetCusNoteList(int page, int pagesize, ref int count, string customerid, string DBName)
        {
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(DBConnstring.GetConnectionString(DBName), string.Concat("Select count(Id) from Sys_Memo where CustomerId='", EscapeSqlLiteral(customerid), "' and IsCustomer=1")));
            DataTable dt = SqlHelper.ExecuteDataTable(DBConnstring.GetConnectionString(DBName), string.Concat("select Top ", pagesize, " ID,UserName,Title,Content,CreateTime,State,EditTime,Level,TypeId from Sys_Memo where ID in (select Top ", page, " ID from Sys_Memo where CustomerId='", EscapeSqlLiteral(customerid), "' and IsCustomer=1 order by CreateTime desc) order by CreateTime desc"));
            return dt;
        }
        #endregion

        #region 日程安排
        //取日程安排信息
        public override DataTable GetScheduleList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string DBName)
        {
            string wheresql = "";
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                string[] strsql = new string[6];
                strsql[0] = wheresql;
                strsql[1] = " and (EditTime>='";
                strsql[2] = EscapeSqlLiteral(begindate);
                strsql[3] = "' AND EditTime<='";
                strsql[4] = EscapeSqlLiteral(enddate);
                strsql[5] = "')";
                wheresql = string.Concat(strsql);
            }
            if (!string.IsNullOrEmpty(userid))
            {
                wheresql = string.Concat(wheresql, " and (Begintime)='", EscapeSqlLiteral(userid), "')");
            }
            if (!string.IsNullOrEmpty(fullname))
            {
                wheresql = string.Concat(wheresql, " and (UserName like ('%", EscapeSqlLiteral(fullname), "%'))");
            }
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(DBConnstring.GetConnectionString(DBName), string.Concat("Select count(Id) from Sys_Schedule where 1=1  ", wheresql)));
            DataTable dt = SqlHelper.ExecuteDataTable(DBConnstring.GetConnectionString(DBName), string.Concat("Select Top ", pagesize, " ID,Abstracts,Begintime,EditTime from Sys_Schedule where 1=1  ", wheresql, " and GetDate() between BeginTime and EndTime and  ID >all(select Top ", page, "ID from Sys_Schedule where 1=1  ", wheresql, " and GetDate()between BeginTime and EndTime order by BeginTime  ) order by BeginTime"));
            return dt;
        }

        #endregion

        #region 文档管理

        //文档管理  新建文件夹  增加文件
        public override int NewDocumentClassOrFiles(string type, string typeid, string parid, string classid, string loginid, string fileid, double filesize, string fileurl, string leveal, string fullname, string namepy, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            DateTime now;
            if (type == "0")
            {
                string[] strsql2 = new string[19];
                strsql2[0] = "Insert into Sys_DocumentClass(ClassName,ID,State,ParID,IsLastNode,CreateID,CreateUser,CreateTime,Size,NumVer,EditUser,EditID,EditTime,LastBorrowUser,LastBorrowID,LastBorrowTime,IsBorrow,XHValue,XHValue2,IsReadOnly,Volume,Description,NamePY)Values('";
                strsql2[1] = EscapeSqlLiteral(classid);
                strsql2[2] = "','";
                strsql2[3] = EscapeSqlLiteral(loginid);
                strsql2[4] = "','";
                now = DateTime.Now;
                strsql2[5] = now.ToString();
                strsql2[6] = "','";
                strsql2[7] = EscapeSqlLiteral(fileid);
                strsql2[8] = "',";
                strsql2[9] = filesize.ToString();
                strsql2[10] = ",0,'','";
                strsql2[11] = EscapeSqlLiteral(fullname);
                strsql2[12] = "','";
                strsql2[13] = EscapeSqlLiteral(fileurl);
                strsql2[14] = "','";
                now = DateTime.Now;
                strsql2[15] = now.ToString();
                strsql2[16] = "',0,0,0,0,'','";
                now = DateTime.Now;
                strsql2[17] = now.ToString();
                strsql2[18] = "')";
                strsql.Append(string.Concat(strsql2));
            }
            else
            {
                string[] strsql3 = new string[13];
                strsql3[0] = "Insert into Sys_DocumentClass(ClassName,ID,State,ParID,IsLastNode,CreateID,CreateUser,CreateTime,Size,NumVer,EditUser,EditID,EditTime,LastBorrowUser,LastBorrowID,LastBorrowTime,IsBorrow,XHValue,XHValue2,IsReadOnly,Volume,Description,NamePY,FileType,Typeid,Ext,Filename,FileUrl,Eailstime,ISCustomer)Values('";
                strsql3[1] = EscapeSqlLiteral(typeid);
                strsql3[2] = "','";
                strsql3[3] = EscapeSqlLiteral(parid);
                strsql3[4] = "','";
                strsql3[5] = EscapeSqlLiteral(leveal);
                strsql3[6] = "','0','";
                strsql3[7] = EscapeSqlLiteral(fullname);
                strsql3[8] = "','";
                strsql3[9] = EscapeSqlLiteral(namepy);
                strsql3[10] = "',0,0,0,0,'','";
                now = DateTime.Now;
                strsql3[11] = now.ToString();
                strsql3[12] = "',0)";
                strsql.Append(string.Concat(strsql3));
                strsql.Append(string.Concat("Update Sys_DocumentClass set FileType='1' where  Typeid='", EscapeSqlLiteral(parid), "'"));
            }
            return SqlHelper.executeSql(DBConnstring.GetConnectionString(DBName), strsql.ToString());
        }

        //上传文件 返回更新状态
        public override int UpdateDocumentClass(string type, string operation, string typeid, string newname, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            if (type == "0")
            {
            }
            else
            {
                if (operation == "1")//上传
                {
                    strsql.Append(string.Concat("Update Sys_DocumentClass set FileType='1' where  Typeid='", EscapeSqlLiteral(typeid), "'"));
                }
                else if (operation == "2")//重命名
                {
                    string[] strsql3 = new string[5];
                    strsql3[0] = "Update Sys_DocumentClass set ClassName='";
                    strsql3[1] = EscapeSqlLiteral(newname);
                    strsql3[2] = "' where  Typeid='";
                    strsql3[3] = EscapeSqlLiteral(typeid);
                    strsql3[4] = "'";
                    strsql.Append(string.Concat(strsql3));
                }
            }
            return SqlHelper.executeSql(DBConnstring.GetConnectionString(DBName), strsql.ToString());
        }
        #endregion

#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
