using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using DBUtility;
using Holders;

namespace DBUtility.WEBEditionName
{
    public     partial class IxreDex_12_0 : BaseWEBEditionName
    {

          /// <summary>
        /// 保存设置
        /// </summary>
          public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {


              // Each branch turns a chosen option into its stored code by overwriting TypeValues.
              // A value that matches no case is saved as it came in.
              if (TypeName.Equals(HHDebugAddPath.addPath(272499)))
            {
                TypeValues = TypeValues.Equals(HHDebugAddPath.addPath(272530)) ? HHDebugAddPath.addPath(227083) : HHDebugAddPath.addPath(227079);

            }
            else if (TypeName.Equals(HHDebugAddPath.addPath(272426)))
            {
                TypeValues = TypeValues.Equals(HHDebugAddPath.addPath(272539)) ? HHDebugAddPath.addPath(358310) : HHDebugAddPath.addPath(357243);

              }
              else if (TypeName.Equals(HHDebugAddPath.addPath(272744)))
              {
                  if (TypeValues.Equals(HHDebugAddPath.addPath(349331)))
                  {
                      TypeValues = HHDebugAddPath.addPath(228761);
                  }
                  else if (TypeValues.Equals(HHDebugAddPath.addPath(349364)))
                  {
                      TypeValues = HHDebugAddPath.addPath(207106);
                  }
                  else if (TypeValues.Equals(HHDebugAddPath.addPath(349421)))
                  {
                      TypeValues = HHDebugAddPath.addPath(207051);
                  }

              }
              else if (TypeName.Equals(HHDebugAddPath.addPath(272466)))
              {
                  if (TypeValues.Equals(HHDebugAddPath.addPath(272497)))
                  {
                      TypeValues = HHDebugAddPath.addPath(328239);
                  }
                  else if (TypeValues.Equals(HHDebugAddPath.addPath(272525)))
                  {
                      TypeValues = HHDebugAddPath.addPath(101418);
                  }
              }
              else if (TypeName.Equals(HHDebugAddPath.addPath(272638)))
              {
                  if (TypeValues.Equals(HHDebugAddPath.addPath(272669)))
                  {
                      TypeValues = HHDebugAddPath.addPath(272686);
                  }
                  else if (TypeValues.Equals(HHDebugAddPath.addPath(272706)))
                  {
                      TypeValues = HHDebugAddPath.addPath(272726);
                  }
              }
              else if (TypeName.Equals(StringResources.GetString(581016)))
              {
                  // These are separate ifs, not else-ifs, so a value produced by one mapping is
                  // checked again by the next. Changing the order or chaining them can change the
                  // stored code.
                  if (TypeValues.Equals(StringResources.GetString(581073)))
                  {
                      TypeValues = StringResources.GetString(581080);
                  }
                  if (TypeValues.Equals(StringResources.GetString(581099)))
                  {
                      TypeValues = StringResources.GetString(581118);
                  }
                  if (TypeValues.Equals(StringResources.GetString(581165)))
                  {
                      TypeValues = StringResources.GetString(581184);
                  }
              }
            System.Text.StringBuilder sb = new StringBuilder();
            // Option names that take a priority rank are stored with a rank "1" to "4" and the
            // current time. A value matching none of the four known choices leaves the rank as an
            // empty string.
            if (TypeName.Equals(HHDebugAddPath.addPath(332959)))
            {
                string by = string.Empty;
                if (TypeName.Equals(HHDebugAddPath.addPath(332959)))
                {
                    if (TypeValues.Equals(HHDebugAddPath.addPath(333959)))
                    {
                        by = "4";
                    }
                    else if (TypeValues.Equals(HHDebugAddPath.addPath(333060)))
                    {
                        by = "3";
                    }
                    else if (TypeValues.Equals(HHDebugAddPath.addPath(333109)))
                    {
                        by = "2";
                    }
                    else if (TypeValues.Equals(HHDebugAddPath.addPath(333211)))
                    {
                        by = "1";
                    }
                }

                // Both string arguments are escaped before being formatted into the statement
                // text. The rank is one of the fixed digits and the time uses a fixed format, so
                // neither needs escaping.
                sb.Append(string.Format(HHDebugAddPath.addPath(333273), EscapeSqlLiteral(TypeValues), EscapeSqlLiteral(TypeName), by, DateTime.Now.ToString(HHDebugAddPath.addPath(273005))));
            }
            else
            {
                sb.Append(string.Format(HHDebugAddPath.addPath(343490), EscapeSqlLiteral(TypeValues), EscapeSqlLiteral(TypeName)));
            }

              // This extra statement is appended after the main update for this option name, so
              // both run as one batch in a single call.
              if (TypeName.Equals(HHDebugAddPath.addPath(272744))) {
                  sb.Append(string.Format(HHDebugAddPath.addPath(333305)));
                  }

              // The statements appended here depend on TypeValues after the mapping above, so the
              // choice is compared in its stored-code form.
              if (TypeName.Equals(HHDebugAddPath.addPath(22155)))
              {
                  sb.Append(string.Format(HHDebugAddPath.addPath(333541)));
                  if (TypeValues.Equals(StringResources.GetString(153284)))
                  {
                      sb.Append(string.Format(StringResources.GetString(583215)));
                  }
                  if (TypeValues.Equals(StringResources.GetString(529218)))
                  {
                      sb.Append(string.Format(StringResources.GetString(586181), DateTime.Now.ToString(HHDebugAddPath.addPath(273005))));
                  }
              }

              // Success means at least one row was affected by the whole batch. A statement that
              // matches no rows returns false, even when no error occurs.
              if (SqlHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DBName), sb.ToString()) > 0)
              {
                  return true;
              }
              else
              {
                  return false;
              }
        }

          /// <summary>
        /// 获取第一个定价类型
        /// </summary>
          public override DataTable GetDefPriceID(string DbName) {
               string strSql = HHDebugAddPath.addPath(333616);
            // Only the first table of the result is returned. The caller gets an empty table, not
            // null, when no rows match.
            return DbHelperSQL.Query(SqlHelper.ConnectionStringLocalTransaction(DbName), strSql).Tables[0];
        }

        /// <summary>
        ///上传图片印章
        /// </summary>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes,string DBName)
        {
              String strSql = string.Format(HHDebugAddPath.addPath(334876));

              // The image bytes are passed as a parameter, not formatted into the SQL. The path is
              // written only after the byte write affects a row, so a failed byte write leaves the
              // path as it was.
              if (SqlHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DBName), strSql, imgimageBytes) > 0)
            {
                strSql = string.Format(HHDebugAddPath.addPath(334425), EscapeSqlLiteral(imgsrc));
                // The two writes use separate calls, so a failure here leaves the bytes from the
                // first write in place.
                return SqlHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DBName), strSql)>0;
            }
            return false;
        }

          /// <summary>
        ///上传图片印章(文印)
        /// </summary>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
              string strSql = string.Format(HHDebugAddPath.addPath(359563), EscapeSqlLiteral(imgsrc));

              if (SqlHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DBName), strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

         /// <summary>
        ///删除图片印章(文印)
        /// </summary>
        public override bool DelImageSealsGy(string DBName)
        {
            string strSql = string.Format(HHDebugAddPath.addPath(345732));

            if (SqlHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DBName), strSql)>0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        
        /// <summary>
        /// 获取的价格优先查询
        /// </summary>
        public override DataTable GetPricePriority(string DBName) {
             string strSql = HHDebugAddPath.addPath(335630);
            return DbHelperSQL.Query(SqlHelper.ConnectionStringLocalTransaction(DBName), strSql).Tables[0];
        }

#if false // repeat of IxreDex_12_0.GiftExchangeReports.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Doubling single quotes keeps the value inside a quoted SQL literal. Null is returned as
        /// null, and string.Format then inserts it as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif


    }
}
