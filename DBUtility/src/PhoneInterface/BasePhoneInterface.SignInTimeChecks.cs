using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Configuration.Provider;
using System.Web.Configuration;
using System.Web.Security;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Net.Mime;


namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 得到用户签到的签到时间
        /// </summary>
        /// <param name="model">model[UserId,SignTypeID,AdddateTime]</param>
        /// <returns></returns>
        public string GetUserSignBetweenTime(string DbName, Model.Belrator_UserSignData model)
        {
            string ReturnValue = "-1";//如果为找到的话，就为-1
            string leng = string.Empty;
            string sql = @"  SELECT TOP 1  AdddateTime     --最近一次的签到时间
                             FROM  Belrator_userSign_history 
                             WHERE UserId = @UserId and SignTypeID=@SignTypeID and AdddateTime < @AdddateTime
                             ORDER BY AddDateTime DESC";//AdddateTime
            DbContext db = new DbContext().CreateContext(DbName);
            try
            {
                leng = DapperExtensions.ExecuteSingle<string>(
                    db,
                    string.Empty,
                    sql,
                    new
                    {
                        UserId = model.UserId,
                        SignTypeID = model.SignTypeID,
                        AdddateTime = model.AddDateTime
                    }, null, null, CommandType.Text);
            }
            finally
            {
                db?.Dispose();
            }
            if (leng.TrimEx() != "")//有最近一次的签到
            {
                TimeSpan cha = model.AddDateTime.ToDate() - leng.ToDate();
                double minute = cha.TotalMinutes;
                ReturnValue = minute.ToString();
            }
            return ReturnValue;
        }

        /// <summary>
        /// 判断是否外勤拜访超出规定频次
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="Time">上一次拜访的时间</param>
        /// <returns>返回规定的频次，如果为0表示已达可拜访频次</returns>
        public double IsSignServiceMiniMinute(string DbName, string Time)
        {
            double x = 0;
            string sql = "select min(SignFrequency) from dbo.Belrator_RunSetting where IsReMove='0'";
            DataTable dt = DbContext.GetSharedConnection(DbName).ExecuteDataSet(sql).Tables[0];
            if (dt.Rows.Count > 0)//如果找到设置的话，就做判断处理
            {
                if (Time.ToDate() < dt.Rows[0][0].ToString().ToDate())//判断是否已达到可拜访频次
                {
                    x = Convert.ToDouble(dt.Rows[0][0].ToString());
                }
            }
            return x;
        }
        public bool IsUnplannedVisitOutOfControlServiceMiniMinute(string DbName, string loginid, string BTypeID_)
        {
            bool isall = false;
            bool isyes = false;
            bool isno = false;
            string sql = "select *  from dbo.Belrator_UnplannedVisitOutOfControl where IsReMove='0'";
            DataTable dtall = DbContext.GetSharedConnection(DbName).ExecuteDataSet(sql).Tables[0];
            sql = string.Format(@"select * from Belrator_UnplannedVisitOutOfControl where (select distinct company from Belrator_Login_UserInfo where LoginId='{0}')='全国' and InitiatorId=(case when '{1}'!='' then '{1}'  else (select distinct BTypeId from Belrator_Login_Btype_Relation where LoginId='{0}' and  UserType='B') end)"
                                , EscapeSqlLiteral(loginid), EscapeSqlLiteral(BTypeID_)
                                );
            DataTable dtcompany = DbContext.GetSharedConnection(DbName).ExecuteDataSet(sql).Tables[0];
            sql = string.Format(@"select * from Belrator_UnplannedVisitOutOfControl where (select distinct company from Belrator_Login_UserInfo where LoginId='{0}')!='全国'  
								and BaseSignInClass in 
								(select B.ProductClass from Belrator_Login_UserInfo as A 
								left join Belrator_Login_Right as B on A.LoginId=B.LoginId 
								where A.LoginId='{0}' and B.SignINClassType=(case when A.isbeptype='0' and A.isjxsbtype='0' then '1' end))
								and InitiatorId in 
								(select A1.BTypeId from Belrator_Login_Btype_Relation as A1  where A1.LoginId='{0}' and  A1.UserType='B'  
								union all 
								select B.Btype_right from Belrator_Login_BTypeArea as B where B.LoginId='{0}')", EscapeSqlLiteral(loginid), EscapeSqlLiteral(BTypeID_));
            DataTable dtchong = DbContext.GetSharedConnection(DbName).ExecuteDataSet(sql).Tables[0];

            if (dtall.Rows.Count > 0)//如果找到设置的话，就做判断处理
            {
                isall = true;
            }
            if (dtcompany.Rows.Count > 0)
            {
                isyes = true;
            }
            if (dtchong.Rows.Count > 0)
            {
                isno = true;
            }
            if (!isall || (isyes && isall || isall) || isno)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

#if false // repeat of EscapeSqlLiteral in BasePhoneInterface.SignInDistance.cs
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        public DataSet BelratorUserSigningGetList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select SignNumber,SignType,SignTypeID, ");
            strSql.Append(" BTellIon as Situation,BIndependenceDate as UInteralTime,BNetPlates as IsPerform,BSignOutWay as SingOutWay,BMakeItMoney as IsDocument,BonusRos as RePlenish,BLive as IsOnLine, ");
            strSql.Append(" BFaceToFace as IsPerformed,BDecorationBegin as IfTall,BDiagnosticTechnology as IsManagers,CustomerDataIssues as IsRecord,BPublicize as IsAdvertising,BCustomerService as  IsService,BDisplay as IsWindow, ");
            strSql.Append(" BWaiter as IsWaiter,BVIP as IsVIP,BIdentification as IsAuthen,BStore as IsStockUp,MemberMarketingOutlets as IsTerminal,TerminalStoreName as IsTerminalStore ");
            strSql.Append(" from Belrator_SignRule_Setting where  IsReMove='0' ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" " + strWhere);
            }
            strSql.Append(" and SetType='2' ");

            return DbContext.GetSharedConnection(DbName).ExecuteDataSet(strSql.ToString());
        }

        /// <summary>
        /// 修改客户签到类型状态
        /// </summary>
        public bool UpdateBtypeUserSign(string DbName, Model.Belrator_UserSignData Signing)
        {
            bool Return = false;
            StringBuilder strSql = new StringBuilder();
            string wheresql = @" update Belrator_userSign_history set Signnumber=@Signnumber,issign=@issign where id=@id ";
            string[] PariStr = { "Signnumber", "id", "issign" };
            string[] PariValue = { Signing.Signnumber, Signing.id.ToString(), Signing.issign == "是" ? "1" : "0" };
            strSql.Append(MakeSQL(wheresql, PariStr, PariValue));

            string sqlStr = @" if exists(select id from dbo.Belrator_userSign with(nolock) where BTypeID=@BTypeID and SignTypeID=@SignTypeID)
                                 update Belrator_userSign
                                 set 
                                 IsReWrite=@IsReWrite,
                                 ReWriteTime=@ReWriteTime,
                                 ReWriteContent=@ReWriteContent,
                                 ReWritepersonName=@ReWritepersonName
                                 where BTypeID=@BTypeID and SignTypeID=@SignTypeID
                               ELSE
                                 INSERT INTO dbo.Belrator_userSign 
                                         ( id , BTypeID , BAddress , SignIn ,  Tell , BName  ,   contactMan , UserName , UserID , AddDateTime ,
                                           IsReWrite , ReWriteTime ,	UpDataTime ,ReWriteContent , ReWritepersonName ,
                                           Organization ,  	IsReMove ,Signing , SignFomt , SignTypeID,Mark ,  	Signnumber ,SaleManID ,SaleManName ,
                                           Longitude , Latitude , APPVersion , IsNewApp, Radious
                                         )
                                 VALUES  ( @id , -- BTypeID - varchar(36)
                                           @BTypeID , -- BAddress - nvarchar(100)
                                           @BAddress , -- SignIn - nvarchar(500)
                                           @SignIn , -- Tell - nvarchar(50)
                                           @Tell , -- BName - nvarchar(300)
                                           @BName , -- contactMan - nvarchar(100)
                                           @contactMan , -- UserName - nvarchar(100)
                                           @UserName , -- UserID - varchar(36)
                                           @UserID , -- AddDateTime - nchar(20)
                                           @AddDateTime ,
                                           @IsReWrite , -- IsReWrite - char(1)
                                           @ReWriteTime , -- ReWriteTime - nchar(20)
                                           @UpDataTime , -- UpDataTime - nchar(20)
                                           @ReWriteContent , -- ReWriteContent - text
                                           @ReWritepersonName , -- ReWritepersonName - nvarchar(100)
                                           @Organization , -- Organization - nvarchar(50)
                                           @IsReMove , -- IsReMove - char(1)
                                           @Signing , -- Signing - text
                                           @SignFomt , -- SignFomt - varchar(300)
                                           @SignTypeID , -- SignTypeID - varchar(36)
                                           @Mark , -- Mark - varchar(36)
                                           @Signnumber , -- Signnumber - varchar(50)
                                           @SaleManID , -- SaleManID - varchar(36)
                                           @SaleManName , -- SaleManName - nvarchar(100)
                                           @Longitude , -- Longitude - decimal
                                           @Latitude , -- Latitude - decimal
                                           @APPVersion , -- APPVersion - varchar(20)
                                           @IsNewApp , -- IsNewApp - tinyint
                                           @Radious
                                         )";
            string[] PariStr_ = { "id", "BTypeID", "BAddress", "SignIn", "Tell", "BName", "contactMan", "UserName", "UserID", "AddDateTime", "IsReWrite", "ReWriteTime", "UpDataTime", "ReWriteContent", "ReWritepersonName", "Organization", "IsReMove", "Signing", "SignFomt", "SignTypeID", "Signnumber", "SaleManID", "SaleManName", "Longitude", "Latitude", "APPVersion", "IsNewApp", "Mark", "Radious" };
            string[] PariValue_ = { Signing.id.ToString(),
            Signing.BTypeID,
             Signing.BAddress ,
             Signing.SignIn ,
              Signing.Tell ,
               Signing.BName ,
                Signing.contactMan ,
                 Signing.UserName ,
                  Signing.UserID ,
                   Signing.AddDateTime ,
                    Signing.IsReWrite =="是"?"1":"0" ,
                     Signing.ReWriteTime ,
                      Signing.UpDataTime ,
                       Signing.ReWriteContent ,
                        Signing.ReWritepersonName ,
                         Signing.Organization ,
                          Signing.IsReMove ,
                           Signing.Signing ,
                            Signing.SignFomt ,
                             Signing.SignTypeID ,
                             Signing.Signnumber ,
                              Signing.SaleManID ,
                              Signing.SaleManName ,
                              Signing.Longitude.ToString(),
                              Signing.Latitude.ToString(),
                              Signing.APPVersion,
                              Signing.IsNewApp.ToString(),
                              Signing.Mark,
                             Signing.Radious
            };
            strSql.Append(MakeSQL(sqlStr, PariStr_, PariValue_));

            int count = DbContext.GetSharedConnection(DbName).ExecuteNonQuery(strSql.ToString());
            if (count > 0)
            {
                Return = true;
            }
            else
            {
                Return = false;
            }
            return Return;
        }
    }
}
