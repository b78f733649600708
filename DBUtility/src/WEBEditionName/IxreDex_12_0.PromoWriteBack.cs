/*
 * Writes results back into an Access database chosen by DBName. It builds SQL text with
 * string.Format and runs it through DBHelperOleDb. Text values taken from input go through
 * QuoteSqlText before they are placed inside quoted literals. InsertPtype reads a DataTable, looks
 * up matching Sheet1 rows and sends one batch of updates. The three Insert*type methods each set
 * one id column on the record found by its number. CreatePromoBtype adds a group of columns to
 * 系统资料 when the first of them is absent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 自身独有
    /// </summary>
   public partial class IxreDex_12_0:BaseWEBEditionName
    {
       #region 方法重写
       /// <summary>
       /// 反写新增2020-12-13
       /// </summary>
       /// <param name="dt"></param>
       /// <param name="DBName"></param>
       /// <returns></returns>
       public int InsertPtype(DataTable dt, string DBName)
       {
           string sql = string.Empty;
           string strNumber = string.Empty;
           string FullMID = string.Empty;
           string BatchNumber = string.Empty;
           string ExpirationDate = string.Empty;
           // If dt has no rows, sql stays empty and that empty string is still passed to
           // ExecuteNonQueryCps.
           if (dt.Rows.Count > 0)
           {
               for (int i = 0; i < dt.Rows.Count; i++)
               {
                   strNumber = QuoteSqlText(Convert.ToString(dt.Rows[i]["zyh1"]));
                   FullMID = QuoteSqlText(Convert.ToString(dt.Rows[i]["zyh2"]));
                
                   // The row's zyh2 and zyh1 values are matched against the same-named Sheet1
                   // columns, and only the first matching row is read.
                   string strSql = string.Concat(new string[] { "select * from Sheet1 where zyh2='", FullMID, "' and zyh1='", strNumber, "'" });
                   DataTable sheet = DBHelperOleDb.Query(DB.ConnectionStringForAccessCps(DBName), strSql).Tables[0];
                   // These variables are declared outside the loop. When Sheet1 has no match,
                   // BatchNumber and ExpirationDate keep the values from an earlier row, or stay
                   // empty for the first row.
                   if (Convert.ToInt32(sheet.Rows.Count) > 0)
                   {
                       BatchNumber = QuoteSqlText(Convert.ToString(sheet.Rows[0]["zyh4"]));
                       ExpirationDate = QuoteSqlText(Convert.ToString(sheet.Rows[0]["zyh5"]));
                   }
                   // Only placeholders {1} and {2} appear, so the row is found by FullName from
                   // zyh6 and IntegralRate takes the Sheet1 zyh4 value. typeid is always set to
                   // 204808. For example, zyh6 "Tea" and zyh4 "5" give update [商品] set typeid=
                   // 204808,IntegralRate='5' where FullName='Tea'.
                   string Uptsql = @" update  [商品] set  typeid= 204808,IntegralRate='{2}' where FullName='{1}'";
                   string err = sql;
                   object[] fzt = new object[8];
                   fzt[0] = QuoteSqlText(Convert.ToString(dt.Rows[i]["zyh3"]));
                   fzt[1] = QuoteSqlText(Convert.ToString(dt.Rows[i]["zyh6"]));
                   fzt[2] = BatchNumber;
                   fzt[3] = ExpirationDate;
                   fzt[4] = QuoteSqlText(Convert.ToString(dt.Rows[i]["zyh7"]));
                   fzt[5] = FullMID;
                   fzt[6] = QuoteSqlText(Convert.ToString(dt.Rows[i]["zyh8"]));
                   fzt[7] = DateTime.Now.ToString();
                   // Each row's update is appended to the text built so far, so every row reaches
                   // the database in the single call after the loop.
                   sql = err + string.Format(Uptsql, fzt);
               }
           }
           // The result is whatever ExecuteNonQueryCps reports for the combined text.
           return DBHelperOleDb.ExecuteNonQueryCps(DB.ConnectionStringForAccessCps(DBName), sql);
       }
       /// <summary>
       /// 反写客户新增
       /// </summary>
       /// <param name="billNumberID"></param>
       /// <param name="btypeid"></param>
       /// <param name="DBName"></param>
       /// <returns></returns>
       public int InsertBtype(string billNumberID, string btypeid, string DBName)
       {
           string strSql = null;
           // With no btypeid, the char '2' fills {1} without quotes. For BNumber K01 this gives
           // update ClientAddInfo set btypeid=2 where BNumber='K01'. Otherwise the given id is
           // written as a quoted literal.
           if (string.IsNullOrEmpty(btypeid))
           {
               string upSql = @"update ClientAddInfo set btypeid={1} where BNumber='{0}'";
               strSql = string.Format(upSql, QuoteSqlText(billNumberID), '2', DateTime.Now.ToString());
               return DBHelperOleDb.ExecuteNonQueryCps(DB.ConnectionStringForAccessCps(DBName), strSql);
           }
           else
           {
               string upSql = @"update ClientAddInfo set btypeid='{1}' where BNumber='{0}'";
               strSql = string.Format(upSql, QuoteSqlText(billNumberID), QuoteSqlText(btypeid), '2', DateTime.Now.ToString());
               return DBHelperOleDb.ExecuteNonQueryCps(DB.ConnectionStringForAccessCps(DBName), strSql);
           }


       }
       /// <summary>
       /// 反写仓库新增
       /// </summary>
       /// <param name="billNumberID"></param>
       /// <param name="ktypeid"></param>
       /// <param name="DBName"></param>
       /// <returns></returns>
       public int InsertStock(string billNumberID, string ktypeid, string DBName)
       {
           string strSql = null;
           // Follows the same two-branch rule as InsertBtype. An empty ktypeid writes 2 into
           // StockAddInfo.ktypeid, and otherwise the quoted ktypeid is written, for rows whose
           // KNumber equals billNumberID.
           if (string.IsNullOrEmpty(ktypeid))
           {
               string upSql = @"update StockAddInfo set ktypeid={1} where KNumber='{0}'";
               strSql = string.Format(upSql, QuoteSqlText(billNumberID), '2', DateTime.Now.ToString());
               return DBHelperOleDb.ExecuteNonQueryCps(DB.ConnectionStringForAccessCps(DBName), strSql);
           }
           else
           {
               string upSql = @"update StockAddInfo set ktypeid='{1}' where KNumber='{0}'";
               strSql = string.Format(upSql, QuoteSqlText(billNumberID), QuoteSqlText(ktypeid), '2', DateTime.Now.ToString());
               return DBHelperOleDb.ExecuteNonQueryCps(DB.ConnectionStringForAccessCps(DBName), strSql);
           }
       }
       /// <summary>
       /// 反写员工新增
       /// </summary>
       /// <param name="billNumberID"></param>
       /// <param name="etypeid"></param>
       /// <param name="DBName"></param>
       /// <returns></returns>
       public int InsertEtype(string billNumberID, string etypeid, string DBName)
       {
           string strSql = null;
           // Follows the same rule for employee: 2 when etypeid is null or empty, otherwise the
           // quoted etypeid, matched on ENumber.
           if (string.IsNullOrEmpty(etypeid))
           {
               string upSql = @"update employee set etypeid={1} where ENumber='{0}'";
               strSql = string.Format(upSql, QuoteSqlText(billNumberID), '2', DateTime.Now.ToString());
               return DBHelperOleDb.ExecuteNonQueryCps(DB.ConnectionStringForAccessCps(DBName), strSql);
           }
           else
           {
               string upSql = @"update employee set etypeid='{1}' where ENumber='{0}'";
               strSql = string.Format(upSql, QuoteSqlText(billNumberID), QuoteSqlText(etypeid), '2', DateTime.Now.ToString());
               return DBHelperOleDb.ExecuteNonQueryCps(DB.ConnectionStringForAccessCps(DBName), strSql);
           }
       }
       public bool CreatePromoBtype(string DBName)
       {
           StringBuilder textExpStbld = new StringBuilder();
           string exptextstr = string.Empty;
           string CheckTableExist_ = @"select * from 系统资料";
           DataTable sysTable = DBHelperOleDb.Query(DB.ConnectionStringForAccessCps(DBName), CheckTableExist_).Tables[0];
           // The whole table is read only to learn its column names, which are joined with commas
           // into one string.
           exptextstr = string.Join(",", sysTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
           // The test is a substring search on that joined string, and only 搜索范围 is checked. If it
           // is found, none of the ten columns are added and false is returned.
           if (exptextstr.Contains("搜索范围"))
           {
               return 1 > 2;
           }
           else
           {
               textExpStbld.Clear();

               // The ten ALTER TABLE statements end in semicolons and are sent together in one
               // call.
               textExpStbld.Append("ALTER TABLE 系统资料 ADD 搜索范围   varchar(50);");
               textExpStbld.Append("ALTER TABLE 系统资料 ADD 数据上传   varchar(50);");
               textExpStbld.Append("ALTER TABLE 系统资料 ADD 卡内余额   varchar(50);");
               textExpStbld.Append("ALTER TABLE 系统资料 ADD 凭证通知   varchar(50);");
               textExpStbld.Append("ALTER TABLE 系统资料 ADD 积分变动   varchar(50);");
               textExpStbld.Append("ALTER TABLE 系统资料 ADD 金额变动   varchar(50);");
               textExpStbld.Append("ALTER TABLE 系统资料 ADD 录入门禁   varchar(50);");
               textExpStbld.Append("ALTER TABLE 系统资料 ADD 设备信息   varchar(50);");
               textExpStbld.Append("ALTER TABLE 系统资料 ADD 实际到店   varchar(50);");
               textExpStbld.Append("ALTER TABLE 系统资料 ADD APIKEY   varchar(50);");
               int val = DBHelperOleDb.ExecuteNonQueryCps(DB.ConnectionStringForAccessCps(DBName),
                                  textExpStbld.ToString());

               // Returns true whatever count ExecuteNonQueryCps gives.
               return true;
           }
       }

       /// <summary>
       /// Doubles each single quote so the value can sit inside '...' in SQL text, and leaves null
       /// as null. For example, it's becomes it''s.
       /// </summary>
       private static string QuoteSqlText(string value)
       {
           return value == null ? null : value.Replace("'", "''");
       }
       #endregion
    }
}
