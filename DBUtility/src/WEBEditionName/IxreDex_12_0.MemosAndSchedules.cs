using Model;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public  partial class IxreDex_12_0 : BaseWEBEditionName
    {
#if false // repeat of IxreDex_12_0.MaterialImageDetails.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        /// <summary>
        /// 查询备忘录
        /// </summary>
        public override DataTable GetMemoList(int page, int pagesize, ref int count,string begindate, string enddate, string userid, string fullname,string state,string typeid, string DBName)
        {
            string where = "";

            if(!string.IsNullOrWhiteSpace(begindate) && !string.IsNullOrWhiteSpace(enddate))
            {
                  
                string[] sqlParma1 = { "CONVERT(varchar(50),tm6.actiondate,23)>='", EscapeSqlValue(begindate), "' and CONVERT(varchar(50),tm6.actiondate,23)<='", EscapeSqlValue(enddate), "'" };
                where = string.Concat(sqlParma1);
            }
            if (!string.IsNullOrWhiteSpace(userid))
            {
               where= DAL.Base.DbBase.AndWhere(where, "USERID", userid); 
            }
            if (!string.IsNullOrWhiteSpace(fullname))
            {
               where= DAL.Base.DbBase.AndWhere(where, "FULLNAME", fullname);
            }
            if (!string.IsNullOrWhiteSpace(state))
            {
                if(Old.GForm.StringOpt.Instance.IsNumber(state))
                {
                   where= DAL.Base.DbBase.AndWhere(where, "STATE",true, state);
                }
                else
                {
                  where= DAL.Base.DbBase.AndWhere(where, "STATE", false,state);
                }              
            }
            if (!string.IsNullOrWhiteSpace(typeid))
            {
              where=  DAL.Base.DbBase.AndWhere(where, "TYPEID", Old.GForm.StringOpt.Instance.IsNumber(typeid), typeid);
            }
      
               
            count = Convert.ToInt32(DAL.BaseProvider.CreateInstance(DBName).GetList("V_MEMO17", " * ", where, "createdate desc", 1, 1).Rows[0].ItemArray[0]);
                  
            return DAL.BaseProvider.CreateInstance(DBName).GetListByPage("rankMemo17", "*", pagesize, where, "actiondate desc", page);
        }


        public override DataTable GetCusNoteList(int page, int pagesize, ref int count, string customerid, string DBName)
        {
            count = Convert.ToInt32(DAL.BaseProvider.CreateInstance(DBName).GetList("CUSTOMERNOTE17", " * ", "CUSTOMERID='"+EscapeSqlValue(customerid)+"'", "", 1, 1).Rows[0].ItemArray[0]);

            return DAL.BaseProvider.CreateInstance(DBName).GetListByPage("rankCustomerNote17", "*", pagesize, "CUSTOMERID='" + EscapeSqlValue(customerid) + "'", "", page);
        }

        /// <summary>
        /// 查询日程/工作
        /// </summary>
        public override DataTable GetScheduleList(int page,int pagesize, ref int count,string begindate, string enddate, string userid, string fullname, string DBName)
        {
            string where = "";

            if (!string.IsNullOrWhiteSpace(begindate) && !string.IsNullOrWhiteSpace(enddate))
            {
                string[] sqlParma1 = {  "year(STARTDATE)=year('", EscapeSqlValue(begindate), "') and month(STARTDATE)>=month('", EscapeSqlValue(begindate) , "') and month(ENDDATE)<=month('", EscapeSqlValue(enddate), " ')" };
                where = string.Concat(sqlParma1);
            }
            if (!string.IsNullOrWhiteSpace(userid))
            {
                where = DAL.Base.DbBase.AndWhere(where, "USERID", userid);
            }
            if (!string.IsNullOrWhiteSpace(fullname))
            {
                where = DAL.Base.DbBase.AndWhere(where, "FULLNAME", fullname);
            }


            count = Convert.ToInt32(DAL.BaseProvider.CreateInstance(DBName).GetList("V_ASRMSSCHEDULE", " * ", where, "", 1, 1).Rows[0].ItemArray[0]);

            return DAL.BaseProvider.CreateInstance(DBName).GetListByPage("rank", "*", pagesize, where, "ACTIONDATE desc", page);
        }


        /// <summary>
        /// 新增文件夹或者文件
        /// </summary>
        public override int NewDocumentClassOrFiles(string type,string typeid,string parid,string classid,string loginid ,string fileid,double filesize, string fileurl, string leveal,string fullname,string namepy,string DBName)
        {
            StringBuilder sql = new StringBuilder();
            if(type=="true")
            {
                sql.Append("INSERT INTO TDocumentsFiles17 VALUES('" + EscapeSqlValue(classid) + "','" + EscapeSqlValue(loginid) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSqlValue(fileid) + "'," + filesize + ",'" + EscapeSqlValue(fullname) + "','" + EscapeSqlValue(fileurl) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            }
            else
            {
                sql.Append("INSERT INTO TDocumentsClass17 VALUES('" + EscapeSqlValue(typeid) + "','" + EscapeSqlValue(parid) + "','" + EscapeSqlValue(leveal) + "','" + EscapeSqlValue(fullname) + "','" + EscapeSqlValue(namepy) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
                sql.Append(DAL.Base.DbBase.Where2("TYPEID", parid, Old.GForm.StringOpt.Instance.IsNumber(parid)));
            }
            return DAL.BaseProvider.CreateInstance(DBName).Update(sql.ToString());
        }


        /// <summary>
        /// 修改文件夹名称
        /// </summary>
        public override int UpdateDocumentClass(string type,string operation,string typeid,string newname,string DBName)
        {
            StringBuilder sql = new StringBuilder();

            if (type == "true")
            {
            }
            else
            {
                if (operation == "true")
                {
                    sql.Append( DAL.Base.DbBase.Where2("TYPEID", typeid, Old.GForm.StringOpt.Instance.IsNumber(typeid)));
                }
                else if(operation=="false")
                {
                    {
                        //修改文件夹的名称
                        string[] sqlParma = { "UPDATE TDocumentsClass17 SET CLASSNAME='" + EscapeSqlValue(newname), "'", DAL.Base.DbBase.Where1("TYPEID", typeid, Old.GForm.StringOpt.Instance.IsNumber(typeid)) + ""  };

                        sql.Append(string.Concat(sqlParma));
                    }
                }
            }
            return DAL.BaseProvider.CreateInstance(DBName).Update(sql.ToString());
        }
    }
}
