using System;
using System.Linq;
using System.Text;
using System.Data;
namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3:BaseWEBEditionName
    {
#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
         private static string EscapeSqlLiteral(string value)
         {
             return value == null ? null : value.Replace("'", "''");
         }
#endif

         public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
         {
             StringBuilder strSql = new StringBuilder();
             strSql.Append(string.Format(@"delete from {0} where ", GetPrefix(DBName) + "_cs507"));
             strSql.Append(string.Format(@" parid='{0}' and customerid!='{1}' and startdate>='{2}' and actionstate='0' ", EscapeSqlLiteral(billid), EscapeSqlLiteral(customerid), EscapeSqlLiteral(num)));
            int delnum=Convert.ToInt32(DbHelperSQL.ExecuteSql(CountryCodeUtility.GetConnectionString(DBName),strSql.ToString()));
            if (delnum > 0)
            {
                StringBuilder build = new StringBuilder();
                build.Append(string.Format("update {0} set isuse=1,action='Modify',actiondate=getdate(),timestamps=getdate() where ", GetPrefix(DBName) + "_cs507"));
                build.Append(string.Format(@" parid='{0}' and startdate>='{1}' and actionstate='0'  ", EscapeSqlLiteral(billid), EscapeSqlLiteral(num)));
                build.Append(string.Format(@";select * from {0} where parid='{1}'", GetPrefix(DBName) + "_cs507", EscapeSqlLiteral(billid)));
                DataTable Budt = DBUtility.DbHelperSQL.Query(CountryCodeUtility.GetConnectionString(DBName), build.ToString()).Tables[0];
                if (Convert.ToUInt32(Budt.Rows.Count) > 0)
                {
                    StringBuilder strup = new StringBuilder();
                    strup.Append(string.Format("update {0} set timestamps=getdate() where parid='{1}' ", GetPrefix(DBName) + "_cs506", EscapeSqlLiteral(billid)));
                    DbHelperSQL.ExecuteSql(CountryCodeUtility.GetConnectionString(DBName), strup.ToString());
                }
            }
            return delnum;
         }
         public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
         {
             StringBuilder strSql = new StringBuilder();
             strSql.Append(string.Format("select * from {0} where {1} and actionstate='0' and parid='{2}' ",GetPrefix(DBName)+"_cs507",where,EscapeSqlLiteral(billid)));
             return DBUtility.DbHelperSQL.Query(CountryCodeUtility.GetConnectionString(DBName), strSql.ToString()).Tables[0];
         }
         public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
         {
             StringBuilder strSql = new StringBuilder();
             if (Funcs.GetString(issave) == "1")
             {
                 strSql.Append(string.Format(@"delete from {0} where parid='{1}' ", GetPrefix(DBName) + "_cs507", EscapeSqlLiteral(count)));
             }
             else
             {
                 strSql.Append(string.Format(@"delete from {0} where parid='{1}' and action='Add' and actionstate='0' ", GetPrefix(DBName) + "_cs507", EscapeSqlLiteral(count)));
             }
            return Convert.ToInt32(DbHelperSQL.ExecuteSql(CountryCodeUtility.GetConnectionString(DBName), strSql.ToString()));
         }
         public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
         {
             string par = "";
             if (Funcs.GetString(parid) != "")
             {
                 if (parid.Length > 5)
                 {
                     par = string.Format(@" and parid='{0}' ", EscapeSqlLiteral(parid));
                 }
             }
             else
                 par = "  and 1=-1 ";
             if (Funcs.GetString(aSel) != "" || Funcs.GetString(aCondition) != "" )
             {
                 if (Funcs.IsStringEqual("InnerCode", aSel))
                 {
                     par = string.Format(@" and right(ltrim(rtrim(innercode)),len(ltrim(rtrim('{1}'))))='{1}' {0} order by ordername", par, Funcs.StrSafe(aCondition));
                 }
                 else if (Funcs.IsStringEqual("OuterCode", aSel))
                 {
                     par = string.Format(@" and right(ltrim(rtrim(outercode)),len(ltrim(rtrim('{1}'))))='{1}' {0} order by ordername", par, Funcs.StrSafe(aCondition));
                 }
                 else if (Funcs.IsStringEqual("PType", aSel))
                 {
                     par = string.Format(@" and right(ltrim(rtrim(ptype)),len(ltrim(rtrim('{1}'))))='{1}' {0} order by ordername", par, Funcs.StrSafe(aCondition));
                 }
             
             }
             DataTable dtstoremarket = new DataTable();
             string cSql1 = string.Format("select * from  {0} where 1=1 {1}", GetPrefix(DBName)+"_cs128", par);
             return DBUtility.DbHelperSQL.Query(CountryCodeUtility.GetConnectionString(DBName), cSql1).Tables[0];
         }
         public override string GetPtypeParid(string Parid, string DBName)
         {
             try
             {
                 string sql = string.Format(@"select name from {0} where ptypeid='{1}'", GetPrefix(DBName) + "_cs417", EscapeSqlLiteral(Parid));
                 return DbHelperSQL.GetSingle(CountryCodeUtility.GetConnectionString(DBName), sql).ToString();
             }
             catch
             {
                 return "无父级别";
             }
         }

         public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
         {
             string cSql = "";
             if (Funcs.GetString(parid) == "0")
             {
                 cSql = string.Format(@"select * from {0}  ", GetPrefix(DBName) + "_cs816");
             }
             else
             {
                 cSql = string.Format(@"select * from {0} where parid='{1}'", GetPrefix(DBName) + "_cs816", EscapeSqlLiteral(parid));
             }
             if (Funcs.GetString(nameORcode) != "")
             {
                 if (Funcs.IsStringEqual(selType, "OuterCode"))
                 {
                     cSql = string.Format("select * from ({0}) dd where right(ltrim(rtrim(outercode)),len(ltrim(rtrim('{1}')))) like '%{1}%'", cSql, EscapeSqlLiteral(nameORcode));
                 }
                 else
                 {
                     cSql = string.Format("select * from ({0}) dd where right(ltrim(rtrim(name)),len(ltrim(rtrim('{1}')))) like '%{1}%'", cSql, EscapeSqlLiteral(nameORcode));
                 }
             }
             string[] param = new string[]{
                    "tTable","("+cSql+") ddd",
                    "tField","*",
                    "accidField","storeid",
                    "orderField","innercode",
                    "ordertype","asc",
                    "pageSize",Funcs.GetString(pagesize),
                    "page",Funcs.GetString(page+1),
                    "strWhere"," 1=1 "
                };
            string strSql = Funcs.SetProcedureParametersSqlString(Funcs.BackSqlString(param), Funcs.GetSqlString("SpPager"));
            return DBUtility.DbHelperSQL.Query(CountryCodeUtility.GetConnectionString(DBName), strSql).Tables[0];
         }
         public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
         {
             string cSql = "";
             string sField = "";
             if (Funcs.GetString(parid) == "0")
             {
                 sField = string.Format("select count(*) from {0} where 1=1 ",GetPrefix(DBName)+"_cs816");
             }
             else
             {
                 sField = string.Format("select count(*) from {0} where parid='{1}'",GetPrefix(DBName)+"_cs816",EscapeSqlLiteral(parid));
             }
             if (Funcs.GetString(nameORcode) != "")
             {
                 if (Funcs.IsStringEqual(selType, "OuterCode"))
                 {
                     cSql = string.Format(" and right(ltrim(rtrim(outercode)),len(ltrim(rtrim('{0}')))) like '%{0}%'", EscapeSqlLiteral(nameORcode));
                 }
                 else if (Funcs.IsStringEqual(selType, "Name"))
                 {
                     cSql = string.Format(" and right(ltrim(rtrim(name)),len(ltrim(rtrim('{0}')))) like '%{0}%'", EscapeSqlLiteral(nameORcode));
                 }
             }
             string sSql = string.Format("{0} {1}",sField, cSql);
             return Funcs.GetInt(DbHelperSQL.GetSingle(CountryCodeUtility.GetConnectionString(DBName), sSql));
         }

         public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
         {
             string[] param = new string[]{
                    string.Format(@"select * from (select row_number() over(order by pk_id) as rowid,* from {0} where parid='",GetPrefix(DBName)+"_cs816"),
                    EscapeSqlLiteral(parid),
                    "') dddd where rowid between ",
                    Funcs.GetString(page+1),
                    " and ",
                    Funcs.GetString(page+pagesize),
                    " order by rowid"
                };
            string strSql = string.Concat(param);
            return DBUtility.DbHelperSQL.Query(CountryCodeUtility.GetConnectionString(DBName), strSql).Tables[0];
         }
    }
}
