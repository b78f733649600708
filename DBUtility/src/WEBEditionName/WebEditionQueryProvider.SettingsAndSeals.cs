/*
 * Persists and reads system configuration for a database chosen by name, using SqlHelperName to
 * open a connection and run parameterised T-SQL. SaveSetting turns a setting's label into the code
 * that is stored. It then calls SetPriceModeSetting for the customer pricing option or
 * SetSystemDefaultSetting for everything else. For three login-related settings it also updates
 * BELVALIX_Admin_DefaultConfig in the same batch. GetDefPriceID and GetPricePriority read settings
 * back as DataTables, and the seal methods write or clear the image path and bytes in
 * BELVALIX_Admin_OpenCls. Every write method reports success only when the affected-row count it
 * gets back is above zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="DBName">数据库的名称/主体TID</param>
        /// <param name="TypeName">数据库标识名</param>
        /// <param name="TypeValues">数值</param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // The branches below rewrite TypeValues from a label into the stored code for that
            // setting; any TypeName not listed here is saved with its value unchanged.
            if (TypeName.Equals("运费"))
            {
                // Any value other than "自动报价", including an empty string, becomes "0"; the "指导价"
                // branch below works the same way with "市场最高价".
                TypeValues = TypeValues.Equals("自动报价") ? "1" : "0";
            }
            else if (TypeName.Equals("指导价"))
            {
                TypeValues = TypeValues.Equals("市场最高价") ? "1" : "0";
            }
            else if (TypeName.Equals("是否开启工序加价"))
            {
                // A label matching none of the three options is left as it is and saved verbatim.
                if (TypeValues.Equals("只计算瓦楞单价"))
                {
                    TypeValues = "0";
                }
                else if (TypeValues.Equals("计算总的单价"))
                {
                    TypeValues = "1";
                }
                else if (TypeValues.Equals("只计算印刷工序金额"))
                {
                    TypeValues = "2";
                }
            }
            else if (TypeName.Equals("工序加价是否取整"))
            {
                // Only the two listed labels are converted; any other text passes through
                // unchanged.
                if (TypeValues.Equals("仅瓦楞类"))
                {
                    TypeValues = "0";
                }
                else if (TypeValues.Equals("计算总单价"))
                {
                    TypeValues = "1";
                }
            }
            else if (TypeName.Equals("超级密码"))
            {
                // Each recognised label is replaced by a fixed literal; any other text is stored
                // as given.
                if (TypeValues.Equals("管理员"))
                {
                    TypeValues = "sa-admin";
                }
                else if (TypeValues.Equals("超管人员编码"))
                {
                    TypeValues = "228";
                }
                // This check runs after the chain above, but none of the literals it produces
                // equals "默认密码", so the order does not change the result.
                if (TypeValues.Equals("默认密码"))
                {
                    TypeValues = "123";
                }
            }
            else if (TypeName.Equals("登录系统密码认证"))
            {
                if (TypeValues.Equals("开启"))
                {
                    // Stored as the text "true" or "false", so every value other than "开启" turns
                    // the option off.
                    TypeValues = "true";
                }
                else
                {
                    TypeValues = "false";
                }
            }
            else if (TypeName.Equals("密码错误两次显示验证码"))
            {
                if (TypeValues.Equals("是"))
                {
                    TypeValues = "true";
                }
                else
                {
                    TypeValues = "false";
                }
            }

            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> paras = new List<SqlParameter>();
            // Date-only text in yyyy-MM-dd form, so the time of day is not recorded.
            string modifyDate = DateTime.Now.ToString("yyyy-MM-dd");
            // The customer pricing option goes through its own procedure, which also records the
            // name of the function used to work out the default price.
            if (TypeName.Equals("指定客户定价变量设置"))
            {
                string fun = string.Empty;
                if (TypeName.Equals("指定客户定价变量设置"))
                {
                    // Each option selects a numbered variant of the function name; an unrecognised
                    // option leaves fun empty, and that empty string is still sent as
                    // @defaultValue.
                    if (TypeValues.Equals("最近的发货价"))
                    {
                        fun = "BELVALIX_Def_GetCustDefPriceReval";
                    }
                    else if (TypeValues.Equals("最近的报价"))
                    {
                        fun = "BELVALIX_Def_GetCustDefPriceReval2";
                    }
                    else if (TypeValues.Equals("客户单价维护"))
                    {
                        fun = "BELVALIX_Def_GetCustDefPriceReval3";
                    }
                    else if (TypeValues.Equals("纸张产品优先"))
                    {
                        fun = "BELVALIX_Def_GetCustDefPriceReval4";
                    }
                }
                strSql.Append("exec SetPriceModeSetting ");
                strSql.Append("@PriceScheme=@PriceScheme,");
                strSql.Append("@ReffunctionName=@ReffunctionName,");
                strSql.Append("@defaultValue=@defaultValue,");
                strSql.Append("@modifyDate=@modifyDate");
                // The label itself is sent as the scheme and TypeName as the reference name; only
                // fun carries the translated value.
                paras.Add(new SqlParameter("@PriceScheme", TypeValues));
                paras.Add(new SqlParameter("@ReffunctionName", TypeName));
                paras.Add(new SqlParameter("@defaultValue", fun));
                paras.Add(new SqlParameter("@modifyDate", modifyDate));
            }
            else
            {
                strSql.Append(@"exec SetSystemDefaultSetting @Value=@Value,@functionName=@functionName 
                                              ");
                paras.Add(new SqlParameter("@Value", TypeValues ?? string.Empty));
                paras.Add(new SqlParameter("@functionName", TypeName));
                // @modifyDate is not named in the exec text but is needed by the UPDATE statements
                // appended below, which run in the same batch and reuse @Value.
                paras.Add(new SqlParameter("@modifyDate", modifyDate));

            }
            // These statements run after the procedure call in one command, so the admin config
            // row receives the already converted value.
            if (TypeName.Equals("超级密码"))
            {
                strSql.Append(@"update [BELVALIX_Admin_DefaultConfig] set ParameterValue=@Value,modifyDate=@modifyDate where ParameterName='超级密码'
                                              ");
            }
            if (TypeName.Equals("登录系统密码认证"))
            {
                strSql.Append(@"update [BELVALIX_Admin_DefaultConfig] set ParameterValue=@Value,modifyDate=@modifyDate where ParameterName='登录系统密码认证'
                                              ");
            }
            if (TypeName.Equals("密码错误两次显示验证码"))
            {
                strSql.Append(@"update [BELVALIX_Admin_DefaultConfig] set ParameterValue=@Value,modifyDate=@modifyDate where ParameterName='密码错误两次显示验证码'
                                              ");
            }

            // The result depends on the affected-row count SqlHelperName reports for the whole
            // batch; zero or less gives false.
            if (!(SqlHelperName.ExecuteNonQuery(SqlHelperName.GetConnection(DBName), CommandType.Text, strSql.ToString(), paras.ToArray()) > 0))
                return false;


            return true;
        }

        /// <summary>
        /// 默认价格编号初始化【获取默认的升值等级，客户等级，贸易方式数据列表】
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDefPriceID(string DbName)
        {
           // Collects each distinct Type/TypeValue pair from customPriceUpdate, then fills
           // TypeValue first from the matching BELVALIX_Admin_DefaultConfig parameter and then
           // from customPriceUpdate.fun; the second UPDATE runs last, so where both match, fun
           // wins.
           string strSql = @"DECLARE @TypeValues TABLE(Lid INT IDENTITY(1,1) NOT NULL,
                             PriceID VARCHAR(100),[Type] VARCHAR(100),TypeValue VARCHAR(200))
                             INSERT INTO @TypeValues(PriceID,[Type])
                             select TypeValue as PriceID,[Type] from customPriceUpdate GROUP BY Type,TypeValue
                             UPDATE @TypeValues SET TypeValue=d.ParameterValue FROM @TypeValues T INNER JOIN BELVALIX_Admin_DefaultConfig d
                             ON T.PriceID=d.ParameterName
                             UPDATE @TypeValues SET TypeValue=c.fun FROM @TypeValues t INNER JOIN customPriceUpdate c
	                         on t.PriceID=c.TypeValue 
                             SELECT PriceID,[Type],TypeValue from @TypeValues ";
            // The table variable exists only inside this batch, so the final SELECT is the only
            // result set and Tables[0] holds it.
            return SqlHelperName.ExecuteQuery(SqlHelperName.GetConnection(DbName), CommandType.Text, strSql).Tables[0];
        }


        /// <summary>
        /// 上传印章图片
        /// </summary>
        /// <returns></returns>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // There is no WHERE clause, so the path and bytes are written to every row of
            // BELVALIX_Admin_OpenCls; an empty table affects no rows and yields false.
            strSql.Append(@"UPDATE [BELVALIX_Admin_OpenCls] SET imgsrc=@imgsrc,imgimageBytes=@imgimageBytes");
            SqlParameter[] paras = { new SqlParameter("@imgsrc",imgsrc),
                                       new SqlParameter("@imgimageBytes",imgimageBytes)
                                   };
            if (SqlHelperName.ExecuteNonQuery(SqlHelperName.GetConnection(DBName), CommandType.Text, strSql.ToString(), paras) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 上传印章图片(公章)
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Same statement and parameters as UploadImageSeals, so both methods write the same
            // two columns.
            strSql.Append(@"UPDATE [BELVALIX_Admin_OpenCls] SET imgsrc=@imgsrc,imgimageBytes=@imgimageBytes");
            SqlParameter[] paras = { new SqlParameter("@imgsrc",imgsrc),
                                       new SqlParameter("@imgimageBytes",imgimageBytes)
                                   };
            if (SqlHelperName.ExecuteNonQuery(SqlHelperName.GetConnection(DBName), CommandType.Text, strSql.ToString(), paras) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 删除印章图片公章
        /// </summary>
        /// <returns></returns>
        public override bool DelImageSealsGy(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Sets both columns to NULL on every row; when the table has no rows the method
            // returns false.
            strSql.Append(@"UPDATE [BELVALIX_Admin_OpenCls] SET imgsrc=null,imgimageBytes=null");
            if (SqlHelperName.ExecuteNonQuery(SqlHelperName.GetConnection(DBName), CommandType.Text, strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取首价优先
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPricePriority(string DBName)
        {
            // Yields a single TypeValues column with one row per matching checker entry, and an
            // empty table when the entry does not exist.
            string strSql = @"select TypeValues from [BELVALIX_Admin_Checker] WHERE ReffunctionName='首价优先方式'";
            return SqlHelperName.ExecuteQuery(SqlHelperName.GetConnection(DBName), CommandType.Text, strSql).Tables[0];

        }
    }
}
