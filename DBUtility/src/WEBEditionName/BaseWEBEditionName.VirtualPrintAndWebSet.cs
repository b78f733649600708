using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text ;

namespace DBUtility.WEBEditionName
{
  public   abstract   partial class BaseWEBEditionName
    { 
         #region    删除1个属性
      public bool DelImageSeals(string DBName)
        {
            string CommandText = "delete from tbBaseImageSeals";
            return  DRANOTIX.DALDB1.ExecuteNonQuery(Model.SQLConn.RegInfo.getRegConnstr(DBName), CommandText) > 0;
        }

        #endregion
     #region 获取数据

      public DataTable GetlistVirtual(string DBName,string Virtual)
        {
            string addexpress = string.Empty;
            if (!string.IsNullOrEmpty(Virtual))
            {
                addexpress = " and LogName like '%" + EscapeSqlLiteral(Virtual) + "%'";
              }
            else
            addexpress = " and LogName like '%"+Model.SQLMDFun.aggrementSQLstr("")+"%'";

            DataTable dt = new DataTable();
            string sqltext = string.Format(@"SELECT PKID,LogName FROM [tbVirtualPrint] WHERE IsTemp=0 {0}", addexpress);
            dt = DRANOTIX.ClaDb1.GetDatatable(Model.SQLConn.RegInfo.getRegConnstr(DBName), sqltext);
            return dt;

        }
      public DataTable NewGetlistVirtual(string DBName, string Virtual)
      {
          string addexpress = string.Empty;
          if (!string.IsNullOrEmpty(Virtual))
          {
              addexpress = " and LogName like '%" + EscapeSqlLiteral(Virtual) + "%'";
          }
          else
              addexpress = " and LogName like '%" + Model.SQLMDFun.aggrementSQLstr("") + "%'";

          DataTable dt = new DataTable();
          string sqltext = string.Format(@"SELECT PKID,LogName,ififshow FROM [tbVirtualPrint] WHERE IsTemp=0 {0}", addexpress);
          dt = DRANOTIX.ClaDb1.GetDatatable(Model.SQLConn.RegInfo.getRegConnstr(DBName), sqltext);
          return dt;

      }
       public DataTable NewGetlistVirtual(string DBName, string Virtual,string dbname)
      {
          string addexpress = string.Empty;
          if (!string.IsNullOrEmpty(Virtual))
          {
              addexpress = " and LogName like '%" + EscapeSqlLiteral(Virtual) + "%'";
          }
          else
              addexpress = " and LogName like '%" + Model.SQLMDFun.aggrementSQLstr("") + "%'";

          DataTable dt = new DataTable();
          string sqltext = string.Format(@"SELECT PKID,LogName,isnull((select LogName from {0}.dbo.tbVirtualPrint where {0}.dbo.tbVirtualPrint.PKID=[tbVirtualPrint].BDPKID),'') as BDName,ififshow FROM [tbVirtualPrint] WHERE IsTemp=0 {1}", QuoteSqlIdentifier(dbname), addexpress);
          dt = DRANOTIX.ClaDb1.GetDatatable(Model.SQLConn.RegInfo.getRegConnstr(DBName), sqltext);
          return dt;
      }

      /// <summary>
      /// 保存
      /// </summary>
       public bool Newsavedata(string DBName, string SysID, string Compary, string Industry, string Area, string Person, string Mobile, string PCUrl, string PCPort, string Comment,string WXSerUrl, string Virual)
        {   
            //查询是否存在记录
            StringBuilder strSql0 = new StringBuilder();
            StringBuilder strSql = strSql0.Append("if(select count(*) from tbWebSetInfo where ifTemp=0)=0 ");
            StringBuilder strSql1 = strSql0.Append(" insert into tbWebSetInfo (SysID,");
            strSql1.Append("Compary,");
            strSql1.Append("Industry,");
            strSql1.Append("Area,");
            strSql1.Append("Person,");
            strSql1.Append("Mobile,");
            strSql1.Append("PCUrl,");
            strSql1.Append("PCPort,");
            strSql1.Append("Comment,");
            strSql1.Append("WXSerUrl, ");
            strSql1.Append("Virual ) values (");
            strSql1.Append("'" + EscapeSqlLiteral(SysID) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(Compary) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(Industry) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(Area) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(Person) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(Mobile) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(PCUrl) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(PCPort) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(Comment) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(WXSerUrl) + "',");
            strSql1.Append("'" + EscapeSqlLiteral(Virual) + "' )");
       
            int ex = Convert.ToInt32(DRANOTIX.ClaDb1.GetDataResult(Model.SQLConn.RegInfo.getRegConnstr(DBName), strSql.ToString()));
            if (ex > 0)
            {
                return true;
               }
            else
            {
                return false;
              }
       
         }

       #endregion

       public bool Newupdata(string DBName, string SysID, string Compary, string Industry, string Area, string Person, string Mobile, string PCUrl, string PCPort, string Comment,string WXSerUrl,  string Virual)
       {
            {
                StringBuilder strSql0 = new StringBuilder();
                strSql0.Append("update tbWebSetInfo set");
                strSql0.Append(" Compary='" + EscapeSqlLiteral(Compary) + "',");
                strSql0.Append(" Industry='" + EscapeSqlLiteral(Industry) + "',");
                strSql0.Append(" Area='" + EscapeSqlLiteral(Area) + "',");
                strSql0.Append(" Person='" + EscapeSqlLiteral(Person) + "', ");
                strSql0.Append(" Mobile='" + EscapeSqlLiteral(Mobile) + "',");
                strSql0.Append(" PCUrl='" + EscapeSqlLiteral(PCUrl) + "',");
                strSql0.Append(" PCPort='" + EscapeSqlLiteral(PCPort) + "',");
                strSql0.Append(" Comment='" + EscapeSqlLiteral(Comment) + "',");
                strSql0.Append(" WXSerUrl='" + EscapeSqlLiteral(WXSerUrl) + "',");
                strSql0.Append(" Virual='" + EscapeSqlLiteral(Virual) + "'");
                strSql0.Append(" where SysID='" + EscapeSqlLiteral(SysID) + "'");

                int c = Convert.ToInt32(DRANOTIX.ClaDb1.GetDataResult(Model.SQLConn.RegInfo.getRegConnstr(DBName), strSql0.ToString()));
                if (c > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
       }

       public DataTable Newgetdatatable(string where)
       {
           ///查询是否存在记录
           StringBuilder strSql = new StringBuilder();

           StringBuilder strSql0 = strSql.Append("select * from tbWebSetInfo ");
           StringBuilder strSql1 = strSql.Append(" where 1=2 ");
           StringBuilder strSql3 = strSql.Append(" " + where + " ");
           StringBuilder strSql4 = strSql.Append(" and ifTemp=0");


           int ex = Convert.ToInt32(DRANOTIX.ClaDb1.GetDataResult(Model.SQLConn.RegInfo.getRegConnstr(DBName), strSql.ToString()));
           DataTable dt = new DataTable();
           StringBuilder strSqll = new StringBuilder();
           StringBuilder strSql11 = strSqll.Append(" " + where + "");

           return DRANOTIX.ClaDb1.GetDatatable(Model.SQLConn.RegInfo.getRegConnstr(DBName), strSql.ToString());
       }

#if false // repeat of BaseWEBEditionName.PhoneSerialBinding.cs (EscapeSqlLiteral): the copy there is built
       private static string EscapeSqlLiteral(string value)
       {
           return value == null ? null : value.Replace("'", "''");
       }
#endif

       private static string QuoteSqlIdentifier(string name)
       {
           if (name == null)
           {
               return null;
           }
           string bare = name;
           if (bare.Length >= 2 && bare.StartsWith("[") && bare.EndsWith("]"))
           {
               bare = bare.Substring(1, bare.Length - 2).Replace("]]", "]");
           }
           return "[" + bare.Replace("]", "]]") + "]";
       }
    }
}
