/*
 * Runs SQL Server statements against a database picked per call by DBName, which
 * DbHelperSQL.CreateSqlParameter turns into the connection argument handed to SqlHelper. The
 * methods cover print-label images in tb_ALIWEIXIN, reading and saving user and front-desk
 * configuration, and seal images in List_uploadimg and tb_yanzhang. No state is kept between
 * calls, and each method builds its own SQL text and parameter array. The read methods return the
 * first table of the result set. The image save methods first run a count query and then pick an
 * UPDATE or an INSERT, so each save makes two round trips.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 删除打印标签的图片
        /// <summary>
        /// Removes every tb_ALIWEIXIN row whose XMence equals typename and returns the affected row
        /// count, which is 0 when nothing matched; a null typename is sent as an empty string.
        /// </summary>
        public override int DelAliOrWeChat(string typename, string DBName)
        {
            StringBuilder strox = new StringBuilder();
            strox.Append(@" DELETE FROM tb_ALIWEIXIN
                            WHERE XMence = @XMence");
            SqlParameter[] param ={
                new SqlParameter("@XMence", (object)typename ?? string.Empty)
             };
            return SqlHelper.ExecuteNonQuery(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, strox.ToString(), param);
        }
        #endregion

        #region 修改打印标签的图片+
        /// <summary>
        /// Only changes existing rows matching type, so an unknown type returns 0 and inserts
        /// nothing. The name column gets a fixed label and the timestamp comes from the server
        /// clock. The parameter is typed as Image so that a null array can be stored as DBNull,
        /// clearing the picture.
        /// </summary>
        public override int UpdateAliOrWeChat(string type, byte[] imagebyte, string src, string DBName)
        {
            StringBuilder strox = new StringBuilder();

            strox.Append(@"UPDATE   
tb_ALIWEIXIN
SET   XMname='打印图片',
      XMdz=@XMdz,
      XMsjian=GETDATE(),
      XMtupian=@XMtupian
WHERE XMence = @XMence ");
            SqlParameter[] param ={
                new SqlParameter("@XMdz", (object)src ?? string.Empty),
                new SqlParameter("@XMence", (object)type ?? string.Empty),
                new SqlParameter("@XMtupian", SqlDbType.Image) { Value = (object)imagebyte ?? DBNull.Value }
             };
            return SqlHelper.ExecuteNonQuery(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, strox.ToString(), param);
        }
        #endregion


        /// <summary>
        /// A single SELECT yields one result set, so Tables[0] holds every configuration row.
        /// </summary>
        public override DataTable GetUserConfiguration(string DBName)
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM T_UserConfiguration");
            return SqlHelper.ExecuteDataset(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, sql.ToString()).Tables[0];
        }
        /// <summary>
        /// A null name is sent as an empty string, so it only finds rows whose ConfigurationName is
        /// empty.
        /// </summary>
        public override DataTable GetUserConfigurationByHtml(string DBName, string ConfigurationName)
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM T_UserConfiguration WHERE ConfigurationName=@ConfigurationName");
            SqlParameter[] param ={
                new SqlParameter("@ConfigurationName", (object)ConfigurationName ?? string.Empty)
             };
            return SqlHelper.ExecuteDataset(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, sql.ToString(), param).Tables[0];
        }
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM IntervalTimeSetup");
            return SqlHelper.ExecuteDataset(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, sql.ToString()).Tables[0];
        }
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            StringBuilder sql = new StringBuilder("Select * from T_UserFrontdesksetup");
            return SqlHelper.ExecuteDataset(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, sql.ToString()).Tables[0];
        }
        /// <summary>
        /// Converts the value sent by the page into the stored form for a few known setting names,
        /// then writes it in a single batch. Returns true when the batch reports at least one
        /// affected row.
        /// </summary>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {

            // The check is a case-sensitive substring test: "true" gives "1" and anything else
            // gives "0". A null TypeValues throws NullReferenceException here and in the branches
            // below.
            if (TypeName == "IsAllowUserPlayMusic")
            {
                //在线音乐播放开关不同    
                TypeValues = TypeValues.Contains("true") ? "1" : "0";
            }
            else if (TypeName == "VIPMoneyIsForcedByInAccount")
            {
                //会员界面专用转账开关不同 
                TypeValues = TypeValues.Contains("true") ? "是" : "否";

            }
            else if (TypeName == "IsPlaySoundAfterSendOut")//下单成功后是否播放声音
            {//下单成功后是否播放声音 Direct 直接  Choose 选择  TellMe 告诉我

                // Codes other than the three listed leave TypeValues unchanged, and it is saved as
                // sent.
                if (TypeValues.Equals("Direct"))
                {
                    TypeValues = "直接播报";
                }
                else if (TypeValues.Equals("Choose"))
                {
                    TypeValues = "选择播报";
                }
                else if (TypeValues.Equals("TellMe"))
                {
                    TypeValues = "告诉我";
                }
            }
            else if (TypeName == "SubmitText")//下单确认文字修改
            {
                //下单确认文字修改 Default 默认文字 Perfect 完美支付 Better 佰特计算器

                if (TypeValues.Equals("Default"))
                {
                    TypeValues = "默认文字";
                }
                else if (TypeValues.Equals("Perfect"))
                {
                    TypeValues = "完美支付";
                }
                else if (TypeValues.Equals("Better"))
                {
                    TypeValues = "佰特计算器";
                }
            }
            else if (TypeName == "FormSet")
            {
                //窗体样式 Absolute 绝对窗体  Embedded 弹嵌窗体  Fixed 固定窗体      
                if (TypeValues.Equals("Absolute"))
                {
                    TypeValues = "绝对窗体";
                }
                else if (TypeValues.Equals("Embedded"))
                {
                    TypeValues = "弹嵌窗体";
                }
                else if (TypeValues.Equals("Fixed"))
                {
                    TypeValues = "固定窗体";
                }
            }

            StringBuilder sql = new StringBuilder();

            // This branch matches on the fixed name only and has no LastOperator filter, unlike
            // the general branch below.
            if (TypeName == "IsPlaySoundAfterSendOut")
            {
                sql.Append("UPDATE T_UserConfiguration SET ConfigurationValue=@ConfigurationValue where ConfigurationName='IsPlaySoundAfterSendOut'");
            }
            else if (TypeName == "SubmitText")
            {
                // The value saved is an index built from the label mapped above: Default becomes a
                // label containing 默认 and stores "0", Perfect stores "1", Better stores "2", and
                // an unmatched value falls back to "0". The index is written into the SQL text,
                // and LastOperationDate is also set.
                string xld = "0";
                if (TypeValues.Contains("默认"))
                {
                    xld = "0";
                }
                else if (TypeValues.Contains("完美"))
                {
                    xld = "1";
                }
                else if (TypeValues.Contains("佰特"))
                {
                    xld = "2";
                }
                sql.Append("UPDATE T_UserConfiguration SET ConfigurationValue='" + xld + "',LastOperationDate=GETDATE() where ConfigurationName='SubmitText'");
            }
            else
            {
                // Only rows whose LastOperator is "admin" are updated, so a setting row owned by
                // another operator is left as it is.
                sql.Append(" UPDATE T_UserConfiguration SET ConfigurationValue=@ConfigurationValue where ConfigurationName=@ConfigurationName AND LastOperator=@LastOperator");
            }

            // Appends a second statement to the same batch. Member rows whose VIPLYWT holds that
            // fixed label take the new value.
            if (TypeName == "IgnoreMemberOccupay")
            {
                sql.Append(" UPDATE VIP_BASIC SET VIPLYWT=@ConfigurationValue WHERE VIPLYWT='会员占用' ");
            }
            // The input is multiplied by 60 before it is stored: "5" is saved as '300'. It updates
            // every IntervalTimeSetup row, and int.Parse throws FormatException on non-numeric
            // input before any SQL runs.
            if (TypeName == "IntTimer01")
            {
                sql.Append(string.Format(" UPDATE IntervalTimeSetup SET CallWaiterTimer='{0}' ", int.Parse(TypeValues) * 60));
            }
            if (TypeName == "IntTimer02")
            {
                sql.Append(string.Format(" UPDATE IntervalTimeSetup SET ReceiptTimer='{0}' ", int.Parse(TypeValues) * 60));
            }

            // One array serves every branch, so parameters the chosen SQL never references are
            // still passed. LastOperator is fixed to "admin" to match the filter in the general
            // branch.
            SqlParameter[] param ={
                new SqlParameter("@ConfigurationValue", (object)TypeValues ?? string.Empty),
                new SqlParameter("@ConfigurationName", (object)TypeName ?? string.Empty),
                new SqlParameter("@LastOperator", "admin")
             };

            return SqlHelper.ExecuteNonQuery(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, sql.ToString(), param) > 0;
        }
        /// <summary>
        /// 获取定价ID
        /// </summary>
        public override DataTable GetDefPriceID(string DbName)
        {
            string sql = "select * from tb_AllUserConfig";
            return SqlHelper.ExecuteDataset(DbHelperSQL.CreateSqlParameter(DbName), CommandType.Text, sql).Tables[0];
        }

        /// <summary>
        /// 上传或修改印章图片
        /// </summary>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            string strSQLy = @"SELECT Count(1) from List_uploadimg where src = @src";
            SqlParameter[] paramy ={
                new SqlParameter("@src", imgsrc)
            };
            if (Convert.ToInt32(SqlHelper.ExecuteScalar(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, strSQLy, paramy)) > 0)
            {
                strSQLy = @"UPDATE List_uploadimg set imagebyte=@imagebyte where src = @src2";
            }
            else
            {
                strSQLy = @"INSERT INTO List_uploadimg(src,imagebyte,imgtype,uploadtime) values(@src3,@imagebyte2,1,getdate())";
            }
            SqlParameter[] param ={
                new SqlParameter("@imagebyte", imgimageBytes),
                 new SqlParameter("@src2", imgsrc),
                 new SqlParameter("@imagebyte2", imgimageBytes),
                  new SqlParameter("@src3", imgsrc)
            };

            var aa = SqlHelper.ExecuteNonQuery(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, strSQLy, param);
            return aa > 0;
        }


        #region 上传或修改印章相对应图片+
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {

            // TOP 1 does not change the result, because COUNT(*) returns a single row anyway.
            string strSQLy = @"SELECT TOP 1 Count(*) from tb_yanzhang";
            var aa2 = Convert.ToInt32(SqlHelper.ExecuteScalar(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, strSQLy));
            if (aa2 > 0)
            {
                // Has no WHERE clause, so every tb_yanzhang row gets the new source and bytes. The
                // table is treated as holding one seal record.
                strSQLy = @"UPDATE tb_yanzhang SET  imgsrc=@imgsrc,imagebyte=@imagebyte";
            }
            else
            {
                // Used only when the table is empty; it creates the first and only record.
                strSQLy = @"INSERT INTO tb_yanzhang(imgsrc,imagebyte) values(@imgsrc2,@imagebyte2)";
            }

            SqlParameter[] paramy ={
                new SqlParameter("@imgsrc", imgsrc),
                new SqlParameter("@imagebyte", imgimageBytes),
                 new SqlParameter("@imgsrc2", imgsrc),
                  new SqlParameter("@imagebyte2", imgimageBytes)
             };

            var aa = SqlHelper.ExecuteNonQuery(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, strSQLy, paramy);
            return aa > 0;
        }
        #endregion


        #region 清空印章相对应+
        /// <summary>
        /// Clears the source and image columns of every tb_yanzhang row when any rows exist.
        /// Returns true when at least one row was cleared.
        /// </summary>
        public override bool DelImageSealsGy(string DBName)
        {
            string strSQLy = @"SELECT TOP 1 Count(*) from tb_yanzhang";
            var aa2 = Convert.ToInt32(SqlHelper.ExecuteScalar(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, strSQLy));
            if (aa2 > 0)
            {
                strSQLy = @"update tb_yanzhang set imgsrc=null,imagebyte=null";
            }

            // When the table is empty, strSQLy still holds the count query, which changes no rows,
            // so the method returns false.
            var aa = SqlHelper.ExecuteNonQuery(DbHelperSQL.CreateSqlParameter(DBName), CommandType.Text, strSQLy);
            return aa > 0;
        }
        #endregion
    }
}
