/*
 * Persists settings and company image references for one database, building SQL text on each call
 * and running it through the shared SqlHelper. SaveSetting first turns a display value into its
 * stored form. It then builds a batch of one or more UPDATE statements on FENSAVAN_Setting, adds
 * extra statements for a few setting names, and reports success from the affected-row count. The
 * image methods update the CompanyID 0 row of Company, and the two lookup methods return a fixed
 * one-row table. Text placed inside quoted SQL literals passes through EscapeSqlText.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Maps the display text chosen for a setting to its stored value, then updates the
        /// matching FENSAVAN_Setting row. Returns true when the batch affects at least one row. A
        /// null TypeName or TypeValues throws at the first Equals call.
        /// </summary>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // The comparisons are ordinal and case-sensitive. A value that matches none of the
            // listed options is stored exactly as given.
            if (TypeName.Equals("InPriceChgByWhenInPrice"))
            {
                TypeValues = TypeValues.Equals("启用") ? "I进价变动时同步库存参考进价" : "I采购入库时同步库存参考进价";
            }
            else if (TypeName.Equals("RetPriceChgByWhenRetPrice"))
            {
                TypeValues = TypeValues.Equals("启用") ? "G购货退货时同步库存参考进价" : "G进货退货时同步库存参考进价";
            }
            else if (TypeName.Equals("DefaultPriceID"))
            {
                if (TypeValues.Equals("零售价"))
                {
                    TypeValues = "P1零售价";
                }
                else if (TypeValues.Equals("批发价"))
                {
                    TypeValues = "P2批发价";
                }
                else if (TypeValues.Equals("会员价"))
                {
                    TypeValues = "P3会员价";
                }
            }
            else if (TypeName.Equals("PriceIDPriority"))
            {
                if (TypeValues.Equals("低到高"))
                {
                    TypeValues = "P1P2P3";
                }
                else if (TypeValues.Equals("高到低"))
                {
                    TypeValues = "P3P2P1";
                }
            }
            else if (TypeName.Equals("SETTING_KEY_A"))
            {
                if (TypeValues.Equals("OPTION_A1"))
                {
                    TypeValues = "VALUE_A1";
                }
                else if (TypeValues.Equals("OPTION_A2"))
                {
                    TypeValues = "VALUE_A2";
                }
            }
            else if (TypeName.Equals("InPriceDis"))
            {
                // These are independent ifs rather than else-if, but no mapped result equals a
                // later option, so at most one rewrite applies. For example, "上次进价" becomes
                // "I上次进货".
                if (TypeValues.Equals("业务员价"))
                {
                    TypeValues = "I业务员价";
                }
                if (TypeValues.Equals("商品基础信息"))
                {
                    TypeValues = "I商品基础信息";
                }
                if (TypeValues.Equals("上次进价"))
                {
                    TypeValues = "I上次进货";
                }
            }
            // Collects every statement for this call; they are sent together as one batch at the
            // end.
            StringBuilder sql = new StringBuilder();
            if (TypeName.Equals("BackgroundR"))
            {
                string text = string.Empty;
                // Picks the fragment that also sets the BackgroundG and BackgroundB columns. If
                // the value matches none of the four options, text stays empty and only TypeValues
                // changes.
                if (TypeName.Equals("BackgroundR"))
                {
                    if (TypeValues.Equals("原始"))
                    {
                        text = "  ,[BackgroundG] = '情' ,[BackgroundB] = '形'";
                    }
                    else if (TypeValues.Equals("暗蓝"))
                    {
                        text = "  ,[BackgroundG] = '影' ,[BackgroundB] = '院'";
                    }
                    else if (TypeValues.Equals("灰白"))
                    {
                        text = "  ,[BackgroundG] = '皮' ,[BackgroundB] = '肤'";
                    }
                    else if (TypeValues.Equals("淡蓝"))
                    {
                        text = "  ,[BackgroundG] = '静' ,[BackgroundB] = '谧'";
                    }
                }
                // The Operator filter is the current local time formatted as HH:mm:ss, for example
                // "14:05:09", so only a row whose Operator holds that exact text is updated. The
                // text fragment is built only from the constants above and is inserted without
                // escaping.
                sql.AppendFormat("UPDATE FENSAVAN_Setting SET [TypeValues] = '{0}' {1} WHERE [TypeName] = '{2}' and Operator = '{3}'", new object[]
                {
                    EscapeSqlText(TypeValues),
                    text,
                    EscapeSqlText(TypeName),
                    DateTime.Now.ToString("HH:mm:ss")
                });
            }
            else
            {
                sql.AppendFormat("  UPDATE FENSAVAN_Setting SET TypeValues = '{0}'  WHERE TypeName = '{1}' ", EscapeSqlText(TypeValues), EscapeSqlText(TypeName));
            }
            // Appends a second UPDATE for the CanEditPriceByRetail row. Its rows count toward the
            // batch result used in the return below.
            if (TypeName.Equals("DefaultPriceID"))
            {
                sql.AppendFormat("UPDATE FENSAVAN_Setting SET TypeValues = TypeValues  WHERE TypeName = 'CanEditPriceByRetail'");
            }
            // The B1 and B2 appends are SQL comment text only and change no rows. Only OPTION_B2
            // adds executable statements.
            if (TypeName.Equals("SETTING_KEY_B"))
            {
                sql.AppendFormat(" /* SETTING_SCRIPT_B1 */ ");
                if (TypeValues.Equals("OPTION_B1"))
                {
                    sql.AppendFormat(" /* SETTING_SCRIPT_B2 */ ");
                }
                if (TypeValues.Equals("OPTION_B2"))
                {
                    // The leading semicolon ends the earlier statement. The script renders
                    // BackgroundR, BackgroundG and BackgroundB as text, padding values under 10
                    // with a zero (7 becomes "07", 12 stays "12"). It takes the largest string
                    // among them and writes it into the BackgroundR row's TypeValues. Every {0}
                    // receives the same time string.
                    sql.AppendFormat(";DECLARE @bg varchar(100) ;SET @bg = (Select max( HexadecimalColor )  from ( select   case when BackgroundR < 10 THEN '0'+ltrim(str(BackgroundR, 25, 0)) else    ltrim(str(BackgroundR, 25, 0))end  HexadecimalColor FROM [dbo].[FENSAVAN_Setting] WHERE  [TypeName] = 'BackgroundR' and Operator = '{0}'  union   select case when BackgroundG < 10 THEN '0'+ltrim(Str(BackgroundG, 25, 0)) else    ltrim(Str(BackgroundG, 25, 0))end FROM [dbo].[FENSAVAN_Setting] WHERE  FirmID='0' and [TypeName] = 'BackgroundG' and Operator = '{0}' union SELECT case when BackgroundB <10 THEN '0'+Convert(varchar(16), CONVERT(int, BackgroundB), 1) else   Convert(varchar(16), CONVERT(int, BackgroundB), 1) end  HexadecimalColor FROM [dbo].[FENSAVAN_Setting] WHERE FirmID='0' and [TypeName] = 'BackgroundB' and Operator = '{0}'  ) as temp );  UPDATE FENSAVAN_Setting  SET [TypeValues] = @bg WHERE [TypeName] = 'BackgroundR' and Operator = '{0}'", DateTime.Now.ToString("HH:mm:ss"));
                }
            }
            // The connection string is built for DBName on each call. The method succeeds when the
            // batch's affected-row count is above zero.
            return BaseHelper.SqlHelper.SqlHelper.ExecuteNonQuery(DBHelper.SqlConnectionOnlyString(Files.read_zd_xml(), DBName), CommandType.Text, sql.ToString()) > 0;
        }

        /// <summary>
        /// Reads no table. It returns one row whose single TypeValues column holds an empty
        /// varchar.
        /// </summary>
        public override DataTable GetDefPriceID(string DbName)
        {
            string sql = @" SELECT CONVERT(varchar(100), '') as TypeValues";
            return BaseHelper.SqlHelper.SqlHelper.ExecuteDataset(DBHelper.SqlConnectionOnlyString(Files.read_zd_xml(), DbName), CommandType.Text, sql).Tables[0];
        }

        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // The image goes in as a parameter of type Image, so its bytes are never placed in the
            // SQL text.
            string sql = @"UPDATE [dbo].[Company] SET  COMLogo =@tem WHERE CompanyID=0";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@tem", SqlDbType.Image) { Value = imgimageBytes }
            };
            // The path update runs as a separate command only after the image update reports a
            // row. If no Company row has CompanyID 0, the method returns false and the path is
            // left unchanged.
            if (BaseHelper.SqlHelper.SqlHelper.ExecuteNonQuery(DBHelper.SqlConnectionOnlyString(Files.read_zd_xml(), DBName), CommandType.Text, sql, System.Linq.Enumerable.ToArray<SqlParameter>(parameters)) > 0)
            {
                sql = "UPDATE [dbo].[Company] SET  COMLogoPath ='" + EscapeSqlText(imgsrc) + "' WHERE CompanyID=0";
                return BaseHelper.SqlHelper.SqlHelper.ExecuteNonQuery(DBHelper.SqlConnectionOnlyString(Files.read_zd_xml(), DBName), CommandType.Text, sql) > 0;
            }
            return false;
        }

        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Only the path is stored here; the byte array is not written.
            string sql = "UPDATE [dbo].[Company] SET  COMLogoPathGy ='" + EscapeSqlText(imgsrc) + "' WHERE CompanyID=0";
            if (BaseHelper.SqlHelper.SqlHelper.ExecuteNonQuery(DBHelper.SqlConnectionOnlyString(Files.read_zd_xml(), DBName), CommandType.Text, sql) > 0)
            {
                return true;
            }
            return false;
        }

        public override bool DelImageSealsGy(string DBName)
        {
            // Clears the path to empty text rather than NULL.
            string sql = @"UPDATE [dbo].[Company] SET  COMLogoPathGy = '' where CompanyID = 0";
            if (BaseHelper.SqlHelper.SqlHelper.ExecuteNonQuery(DBHelper.SqlConnectionOnlyString(Files.read_zd_xml(), DBName), CommandType.Text, sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like GetDefPriceID, it returns a fixed single row with an empty TypeValues value.
        /// </summary>
        public override DataTable GetPricePriority(string DBName)
        {
            string sql = @" SELECT CONVERT(varchar(100), '') as TypeValues";
            return BaseHelper.SqlHelper.SqlHelper.ExecuteDataset(DBHelper.SqlConnectionOnlyString(Files.read_zd_xml(), DBName), CommandType.Text, sql).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// it's becomes it''s. Null returns null, which string.Format and concatenation render as
        /// empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
