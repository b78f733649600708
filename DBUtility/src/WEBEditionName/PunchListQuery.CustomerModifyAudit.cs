using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Data.SqlTypes;

namespace DBUtility.WEBEditionName
{
      public partial class PunchListQuery : BaseWEBEditionName
      {
            /// <summary>
            /// 获取价格体系优先级别
            /// </summary>
            /// <returns></returns>
            /// <param name="DBName"></param>
            public override DataTable GetPricePriority(string DBName)
            {
                  // Only tiers flagged as default, in ascending pc_UsedOrder, so the lowest order
                  // value comes first.
                  string strSql = @"select * from t_PriceClass where pc_DefaultUsedFlag = 1 order by pc_UsedOrder";//默认价格体系 
                  return DBProvider.DbProviderFactory.Select(PubDBSyntax.GetSyntax(DBName), strSql);
            }

            /// <summary>
            /// 获取客户资料
            /// </summary>
            /// <param name="datatype"></param>
            /// <param name="uploadliginid"></param>
            /// <param name="shnehezt"></param>
            /// <param name="uploadzt"></param>
            /// <param name="stardate"></param>
            /// <param name="enddate"></param>
            /// <param name="customerId"></param>
            /// <param name="loginUser"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override DataTable GetModifyCustomerList(string datatype, string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
            {
                  DataTable dtPatrol = new DataTable();
                  string strWhere = string.Empty;
                  StringBuilder sbPatrolSql = new StringBuilder();
                  if (!string.IsNullOrEmpty(datatype))
                        strWhere = strWhere + " AND md.UploadFlag = '" + EscapeSqlValue(datatype) + "'";
                  if (!string.IsNullOrEmpty(uploadliginid)) strWhere = strWhere + " AND md.UploadLoginID = '" + EscapeSqlValue(uploadliginid) + "'";
                  if (!string.IsNullOrEmpty(shnehezt))
                  {
                        // Only "1" after trimming selects approved rows. Any other non-empty
                        // value, such as "2", selects rows whose flag is null or '0'.
                        if (shnehezt.Trim() == "1")
                              strWhere = strWhere + " AND md.shZT = '1'";
                        else
                              strWhere = strWhere + " AND (md.shZT is null or md.shZT ='0')";
                  }
                  if (!string.IsNullOrEmpty(uploadzt))
                  {
                        // Same rule as the approval flag: "1" matches '1', and any other non-empty
                        // value matches null or '0'.
                        if (uploadzt.Trim() == "1")
                              strWhere = strWhere + " AND md.UploadZT = '1'";
                        else
                              strWhere = strWhere + " AND (md.UploadZT is null or md.UploadZT ='0')";
                  }
                  // This filters the same column as uploadliginid. If both are given with
                  // different values, no row can match.
                  if (!string.IsNullOrEmpty(loginUser)) strWhere = strWhere + " AND md.UploadLoginID = '" + EscapeSqlValue(loginUser) + "'";
                  // Both date bounds are inclusive and are passed to the server as literal text.
                  if (!string.IsNullOrEmpty(stardate)) strWhere = strWhere + " AND md.UploadDate >= '" + EscapeSqlValue(stardate) + "'";
                  if (!string.IsNullOrEmpty(enddate)) strWhere = strWhere + " AND md.UploadDate <= '" + EscapeSqlValue(enddate) + "'";
                  if (!string.IsNullOrEmpty(customerId)) strWhere = strWhere + " AND md.UploadNumber = '" + EscapeSqlValue(customerId) + "'";
                  sbPatrolSql.Append("SELECT ");
                  sbPatrolSql.Append("d.Name,");
                  sbPatrolSql.Append("d.Number,");
                  sbPatrolSql.Append("d.TEL,");
                  sbPatrolSql.Append("d.Phone,");
                  sbPatrolSql.Append("d.Address,");
                  sbPatrolSql.Append("cate.ta_CategoryName,");
                  sbPatrolSql.Append("d.EmployeeID,");
                  sbPatrolSql.Append("p.Name as EmployeeName,");
                  sbPatrolSql.Append("d.btClass,");
                  sbPatrolSql.Append("d.btArea,");
                  sbPatrolSql.Append("d.VisitDay,");
                  sbPatrolSql.Append("d.ARCredit,");
                  sbPatrolSql.Append("d.PriceClassID,");
                  sbPatrolSql.Append("pc.pc_PriceClassName,");
                  sbPatrolSql.Append("d.BTypeID,d.R_ID ");
                  sbPatrolSql.Append("FROM t_Customer d  ");
                  sbPatrolSql.Append("left join t_mid_Customer as md on d.Number=md.Number ");
                  sbPatrolSql.Append("left join t_Employee as p on d.EmployeeID=p.ID ");
                  sbPatrolSql.Append("left join t_PriceClass as pc on d.PriceClassID=pc.ID ");
                  sbPatrolSql.Append("left join t_Category as cate on d.btTypeID=cate.ta_CategoryNumber ");
                  // The constant condition lets every optional filter begin with AND. With no
                  // filters, all joined rows are returned.
                  sbPatrolSql.Append("WHERE 1=1");
                  sbPatrolSql.Append(strWhere);
                  dtPatrol = DBProvider.DbProviderFactory.Select(PubDBSyntax.GetSyntax(DBName), sbPatrolSql.ToString());
                  return dtPatrol;
            }

            /// <summary>
            /// 删除客户修改 资料
            /// </summary>
            /// <param name="id"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int DeleteModifyBtype(string id, string DBName)
            {
                  // Returns the number of rows deleted, 0 when the ID does not exist.
                  string strSql = " DELETE FROM t_mid_Customer WHERE ID='" + EscapeSqlValue(id) + "' ";
                  return DBProvider.DbProviderFactory.ExecuteNonQuery(PubDBSyntax.GetSyntax(DBName), strSql);
            }

            public override DataTable GetUpdateCustomerImage(string id, string DBName)
            {
                  string[] cols = new string[7];
                  // Three branches joined by UNION ALL, each taking the same escaped id. The first
                  // returns the uploaded image only when the upload has one and the matched
                  // customer has none. The second returns the customer's image only when the
                  // customer has one and the upload has none. The third always returns the
                  // customer's image, null when no customer matches. So an upload-only image gives
                  // two rows, the new image and then null.
                  cols[0] = "SELECT   m.ShowImage FROM t_mid_Customer AS m" +
                      " LEFT OUTER JOIN t_Customer AS d ON m.Number = d.Number" +
                      " WHERE m.ID='";
                  cols[1] = EscapeSqlValue(id);
                  cols[2] = "'" +
                      " AND (m.ShowImage <> '' and m.ShowImage is not null ) AND (d.ShowImage is null or d.ShowImage='')" +
                      " UNION ALL" +
                      " SELECT   d.ShowImage FROM t_mid_Customer AS m" +
                      " LEFT OUTER JOIN t_Customer AS d ON m.Number = d.Number  " +
                      " WHERE m.ID='";
                  cols[3] = EscapeSqlValue(id);
                  cols[4] = "'" +
                      " AND (d.ShowImage <>'' and d.ShowImage is not null ) AND (m.ShowImage is null or m.ShowImage='')" +
                      " UNION ALL" +
                      " SELECT d.ShowImage FROM t_mid_Customer AS m" +
                      " LEFT OUTER JOIN t_Customer AS d ON m.Number = d.Number WHERE m.ID='";
                  cols[5] = EscapeSqlValue(id);
                  cols[6] = "'";
                  string strSql = string.Concat(cols);
                  return DBProvider.DbProviderFactory.Select(PubDBSyntax.GetSyntax(DBName), strSql);
            }

            /// <summary>
            /// 客户资料审核
            /// </summary>
            /// <param name="typeid"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override DataTable UpdateBtypeModify(string typeid, string DBName)
            {
                  DataTable dtOldPatrol = new DataTable();
                  StringBuilder sbMakePatrol = new StringBuilder();
                  sbMakePatrol.Append("SELECT");
                  // Columns are aliased to the t_Customer names so the result can be read like a
                  // customer row.
                  sbMakePatrol.Append(" m.R_IDd as R_ID,");
                  sbMakePatrol.Append(" m.BIllNo as Number,m.BIllName as Name,");
                  sbMakePatrol.Append(" m.BIllTel as TEL,");
                  sbMakePatrol.Append(" m.BIllPhone as Phone,");
                  sbMakePatrol.Append(" m.BIllAddr as Address,");
                  sbMakePatrol.Append(" m.btTypeID as BTypeID,");
                  sbMakePatrol.Append(" m.btPerson as Person,");
                  sbMakePatrol.Append(" m.EmployeeID as EmployeeID,");
                  sbMakePatrol.Append(" m.btClass,m.btArea,");
                  sbMakePatrol.Append(" m.VisitDay,m.ARCredit,");
                  // The image comes from the live customer matched by Number, not from the upload.
                  // It is null when no customer matches.
                  sbMakePatrol.Append(" de.ShowImage,");
                  sbMakePatrol.Append(" m.LastPayDate,");
                  sbMakePatrol.Append(" m.PriceClassID,");//所属价格体系
                  sbMakePatrol.Append(" m.BillWarehouseID,");//默认仓库
                  sbMakePatrol.Append(" m.UserField1,m.UserField2,");
                  sbMakePatrol.Append(" m.UserField3,m.UserField4,");
                  sbMakePatrol.Append(" m.LastSaleValue,");
                  sbMakePatrol.Append(" m.LastSaleDate,");
                  sbMakePatrol.Append(" m.SaleTempValue,m.ARLimit,m.CanSale,");
                  sbMakePatrol.Append(" m.LastPayValue,m.ARBalance");
                  sbMakePatrol.Append(" FROM t_mid_Customer AS m left join t_Customer as de on m.Number = de.Number");
                  sbMakePatrol.Append(" WHERE m.ID ='" + EscapeSqlValue(typeid) + "'");
                  dtOldPatrol = DBProvider.DbProviderFactory.Select(PubDBSyntax.GetSyntax(DBName), sbMakePatrol.ToString());
                  return dtOldPatrol;
            }

            /// <summary>
            /// 客户资料修改保存
            /// </summary>
            /// <param name="typeid"></param>
            /// <param name="newPerson"></param>
            /// <param name="newTel"></param>
            /// <param name="newPhone"></param>
            /// <param name="newAddress"></param>
            /// <param name="btypeName"></param>
            /// <param name="btypeClass"></param>
            /// <param name="btypeArea"></param>
            /// <param name="Etypeid"></param>
            /// <param name="VisitDay"></param>
            /// <param name="ARCredit"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string btypeClass, string btypeArea, string Etypeid, string VisitDay, string ARCredit, string DBName)
            {
                  // A 14-digit local timestamp from year down to second. Two saves within the same
                  // second get the same number.
                  string billNo = DateTime.Now.ToString("yyyyMMddHHmmss");
                  string returnStr = string.Empty;
                  string sql = "UPDATE t_mid_Customer SET " +
                      " BillName ='" + EscapeSqlValue(newPerson) + "'," +
                      " BillTel ='" + EscapeSqlValue(newTel) + "'," +
                      " BillAddr ='" + EscapeSqlValue(newAddress) + "'," +
                      " btTypeID = btTypeID," +
                      " BillPhone ='" + EscapeSqlValue(newPhone) + "'," +
                      " btName='" + EscapeSqlValue(btypeName) + "'," +
                      " Number='" + billNo + "'," +
                      " EmployeeID='" + EscapeSqlValue(Etypeid) + "'," +
                      " btClass='" + EscapeSqlValue(btypeClass) + "'," +
                      " btArea='" + EscapeSqlValue(btypeArea) + "'," +
                      " VisitDay='" + EscapeSqlValue(VisitDay) + "'," +
                      " ARCredit='" + EscapeSqlValue(ARCredit) + "'" +
                      " WHERE ID ='" + EscapeSqlValue(typeid) + "'";
                  returnStr = DBProvider.DbProviderFactory.ExecuteNonQuery(PubDBSyntax.GetSyntax(DBName), sql).ToString();
                  // The affected-row count passed through text. It is 0 when no row has the given
                  // ID.
                  return Convert.ToInt32(returnStr);
            }


            public override DataTable GetLoginUserList(string DbName)
            {
                  // Only users whose UseFlag is 1 are listed.
                  string sql = "SELECT ID,Name FROM t_User where UseFlag=1";
                  return DBProvider.DbProviderFactory.Select(PubDBSyntax.GetSyntax(DbName), sql);
            }

            public override DataTable GetAllLinesTemplateForSelect(string DbName, string loginUser)
            {
                  // Templates are limited to the given user's number. A null loginUser becomes ''
                  // and matches only rows stored with an empty number.
                  string Sql = "select * from t_LinesTemplete where userInfoNumber = '" + EscapeSqlValue(loginUser) + "'";
                  return DBProvider.DbProviderFactory.Select(PubDBSyntax.GetSyntax(DbName), Sql);
            }

#if false // repeat of PunchListQuery.SaleReportPriceList.cs (EscapeSqlValue): the copy there is built
            private static string EscapeSqlValue(string value)
            {
                  // Doubles each single quote so the value stays inside its quoted literal, e.g.
                  // a'b becomes a''b. Null stays null, and concatenating null in C# adds nothing,
                  // so a null argument ends up as ''.
                  return value == null ? null : value.Replace("'", "''");
            }
#endif
      }
}
