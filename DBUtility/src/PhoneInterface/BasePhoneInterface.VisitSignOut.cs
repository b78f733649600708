/*
 * Records field sign-in photos and moves visits through sign-out and check-out on the sign and
 * common databases, with a local text log helper. SaveSignImage looks up the sign ID, writes one
 * sign row, and then writes one row per image, all tied by a shared generated key. CompleteVisit
 * and SigOutVisit each join several escaped update statements into one text and run it as a single
 * transaction. Each returns whether the reported count is above zero. GetMaxToDaySignData maps the
 * latest sign row to one of two status constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using System.IO;
using Model;
using Model.JsonClass;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口基类-包含一些公共方法
    /// </summary>
    public abstract partial class BasePhoneInterface
    {



        /// <summary>
        /// 保存签到图片
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="imglist">签到数据</param>
        /// <param name="model"></param>
        /// <returns></returns>
        public string SaveSignImage(string DbName, List<UserBaiduSign_ImageList> imglist, Belrator_UserSignData model)
        {
            // Builds the lookup query from the user and company. The scalar result is the sign ID
            // returned at the end, even when imglist is empty.
            string SignID = SqlHelper.GetFinalSql(SqlConstSet.GetSql_Belrator_UserSignData_Select_SignID(), model.UserID, model.CompanyId);
            SignID = DbHelperFactory.GetSignDataDbHelper(DbName).ExecuteScalar(SignID).ToString();
            // The GUID, written as 32 hex digits without hyphens, links the sign row to every
            // image row inserted below. strImagecreatetimelist is reused to hold each SQL text
            // before it runs.
            string strImagepathlist = Guid.NewGuid().ToString("N"); string strImagenamelist = ""; string strImagecreatetimelist = "";
            DateTime dt = DateTime.Now;
            string datestr = dt.ToString(DataConstSet.DATE_ST);
            PublicClassInfo pow = new PublicClassInfo();
            try
            {
                for (int imgcont = 0; imgcont < imglist.Count; imgcont++)
                {
                    // The first element PicTupian returns is stored as the image's name column.
                    // The key passed to it joins the image creation time and the user ID with an
                    // underscore.
                    strImagenamelist = pow.PicTupian(imglist[imgcont].ImageData, imglist[imgcont].Imagecreatetime.ToString() + "_" + model.UserID, DbName)[0].ToString();
                   // The sign row is inserted once, on the first image only, so an empty list
                   // writes neither sign nor image rows.
                   if (imgcont == 0)
                   {
                       string strSignSql = SqlConstSet.GetSql_Belrator_UserSign_USData_Insert_SignData();
                       // Latitude and longitude are joined into one "lat,lng" text. The array
                       // order must match the placeholders of the insert template.
                       object[] objSign = { strImagepathlist, model.BTypeID, datestr, model.CompanyId, model.PositionLat + "," + model.PositionLng, model.ReMark, SignID, model.UserID };
                       strImagecreatetimelist = SqlHelper.GetFinalSqlParameterEscape(strSignSql, objSign);
                       int k = DbHelperFactory.GetSignDataDbHelper(DbName).ExecuteSql(strImagecreatetimelist);
                   }
                   string strImgSql = SqlConstSet.GetSql_Belrator_UserSign_USData_Insert_Images();
                   object[] objImage = { strImagepathlist, imglist[imgcont].ImagePositionLat, imglist[imgcont].ImagePositionLng, strImagenamelist, imglist[imgcont].Imagecreatetime, imglist[imgcont].Imagedesc };
                   // Each image row carries the same GUID key as the sign row, plus its own
                   // position, name, creation time and description.
                   strImagecreatetimelist = SqlHelper.GetFinalSqlParameterEscape(strImgSql, objImage);
                   int n = DbHelperFactory.GetSignDataDbHelper(DbName).ExecuteSql(strImagecreatetimelist);
                }
            }
            catch
            {
                throw;
            }
            return SignID;

        }



        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="firstflag">是否里程首用</param>
        /// <param name="content">日志内容</param>
        private void WriteLog(bool firstflag,  string content)
        {

            //写日志
            string PubLogPath = WebConfigure.PubLogPath;
            // The log folder is created on demand, so the first write of a fresh setup does not
            // fail on a missing directory.
            if (Directory.Exists(PubLogPath) == false)//如果不存在就创建file文件夹
            {
                Directory.CreateDirectory(PubLogPath);
            }  
            DateTime datim = DateTime.Now;
            // There is one file per day, named by the current date in DATE_ST format plus .txt, so
            // every entry of the same day lands in one file.
            string filePath = PubLogPath + "\\" + datim.ToString(DataConstSet.DATE_ST) + ".txt";
            StringBuilder sb = new StringBuilder();
            // firstflag puts two blank lines before the entry to set it apart from earlier ones.
            if (firstflag)
            {
                sb.AppendLine("");
                sb.AppendLine("");
            }
            // The timestamp and content are joined without a separator, and a dashed line closes
            // each entry. WriteLine then adds one more line break after the whole block.
            sb.Append(datim.ToString(DataConstSet.FULL_DATE_ST) + content + "\n");
            sb.AppendLine("----------------------------------------------------------");
            StreamWriter sw;
            // An existing file is appended to and a new one is created. The writer is flushed and
            // closed right after the single write.
            if (File.Exists(filePath))
            {
                sw = File.AppendText(filePath);
            }
            else
            {
                sw = File.CreateText(filePath);
            }
             sw.WriteLine(sb.ToString());
             sw.Flush();
             sw.Close();  

        }

        /// <summary>
        /// 签退
        /// </summary>
        /// <param name="DbName">DBNAME</param>
        /// <param name="LoginID">LoginID</param>
        /// <param name="BTypeID">BTYPEID</param>
        /// <param name="LodeID">LODEID</param>
        /// <returns></returns>
        public bool CompleteVisit(string DbName, string SignID, string LoginID, string BTypeID, string LodeID)
        {
            // Null, empty or "0" becomes "-1". Any other value must parse as an integer and is
            // mapped through Sign_GetLodeID, so text such as "12a" throws FormatException before
            // any SQL is built.
            LodeID = (!(StringHelper.IsNullOrEmpty(LodeID)) && !(LodeID.Equals("0"))) ? SignHelper.Sign_GetLodeID("Belrator_user", int.Parse(LodeID)) : "-1";//添加网点ID
            string DateStr, TempStr;
            DateTime dt = DateTime.Now;
            // All three statements share this one timestamp, so the sign, status and visit rows
            // get the same time.
            DateStr = dt.ToString(DataConstSet.FULL_DATE_ST_Short);
            //签退操作
            string Sql = SqlConstSet.GetSql_Belrator_UserSign_USData_Update_MoveSignCompleteVisit();
            // Each template takes its values in its own order, so the three arrays differ.
            // Reordering one array without its template would write values into the wrong columns.
            object[] objSignCompleteVisit = { SignID, LoginID, BTypeID, LodeID, DateStr };
            TempStr = SqlHelper.GetFinalSqlParameterEscape(Sql, objSignCompleteVisit);
            //签到数据完整性检查
            Sql = SqlConstSet.GetSql_Belrator_UserSign_VisitStatus_Update_MoveEndWork();
            object[] objWork = { SignID, BTypeID, DateStr, LoginID, LodeID };
            TempStr = TempStr + SqlHelper.GetFinalSqlParameterEscape(Sql, objWork);
            //签到ID更新到网点拜访记录中
            Sql = SqlConstSet.GetSql_Belrator_UserSign_CustVisitRecord_Update_MoveCompleteVisit();
            object[] objVisitRecord = { SignID, LoginID, LodeID, BTypeID, DateStr };
            TempStr = TempStr + SqlHelper.GetFinalSqlParameterEscape(Sql, objVisitRecord);
            // The joined text runs as one transaction on the common-data database, so the
            // sign-out, status and visit-record updates apply together.
            int IsTrue = DbHelperFactory.GetCommDataDbHelper(DbName).ExecuteSqlTran(TempStr);
            return IsTrue > 0;
        }

        /// <summary>
        /// 签出
        /// </summary>
        /// <param name="DbName">DBNAME</param>
        /// <param name="LoginID">LoginID</param>
        /// <param name="BTypeID">BTYPEID</param>
        /// <param name="LodeID">LODEID</param>
        /// <returns></returns>
        public bool SigOutVisit(string DbName, string LoginID, string BTypeID, string LodeID)
        {
            // Sign_GetSignID returns query text, which runs below on the sign-data database.
            string SignID = SignHelper.Sign_GetSignID(CommonHelper.GetSignDataTableName("Belrator_UserSignData", false), BTypeID, LodeID);
            // When that query finds nothing, the passed LodeID is mapped, with empty giving "-1".
            // When it finds a value, LodeID is forced to "-1". Unlike CompleteVisit, "0" is not
            // treated as empty here and goes to Sign_GetLodeID.
            if (StringHelper.IsNullOrEmpty(DbHelperFactory.GetSignDataDbHelper(DbName).ExecuteScalar(SignID)))
            {
                LodeID = (StringHelper.IsNullOrEmpty(LodeID)) ? "-1" : SignHelper.Sign_GetLodeID("Belrator_user", int.Parse(LodeID));
            }
            else
            {
                LodeID = "-1";
            }
            string DateStr, TempStr;
            DateTime dt = DateTime.Now;
            DateStr = dt.ToString(DataConstSet.FULL_DATE_ST_Short);
            //签出操作
            string Sql = SqlConstSet.GetSql_Belrator_UserSign_USData_Update_MoveSignOutVisit();
            object[] objSignOutVisit = { LoginID, BTypeID, LodeID, DateStr };
            TempStr = SqlHelper.GetFinalSqlParameterEscape(Sql, objSignOutVisit);
            //签到数据完整性检查
            Sql = SqlConstSet.GetSql_Belrator_UserSign_VisitStatus_Update_MoveStartWork();
            object[] objWork = { LoginID, BTypeID, DateStr, LodeID };
            TempStr = TempStr + SqlHelper.GetFinalSqlParameterEscape(Sql, objWork);
            // Both updates run in one transaction, and the result is true only when the count is
            // above zero.
            int IsTrue = DbHelperFactory.GetCommDataDbHelper(DbName).ExecuteSqlTran(TempStr);
            return IsTrue > 0;
        }

        /// <summary>
        /// 检索最大签到记录ID
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="model">员工模型类</param>
        /// <returns></returns>
        public string GetMaxToDaySignData(string DbName, Belrator_UserSignData model)
        {
            string Sql = SqlHelper.GetFinalSql(SqlConstSet.GetSql_Belrator_UserSignData_Select_LastSign(), model.UserID, model.CompanyId);
            // Reads from the sys-data database and uses only the first table returned.
            DataTable dt = DbHelperFactory.GetSysDataDbHelper(DbName).ReturnDataTable(Sql).Tables[0];
            string backstr = null;
            if (dt.Rows.Count > 0)
            {
                // An empty first column in the first row yields SIGN_SET_DEF_SHWOR. A filled
                // column, or no row at all, yields SIGN_SET_DEF_NOWOR.
                if (StringHelper.IsNullOrEmpty(dt.Rows[0].ItemArray[0].ToString()))
                {
                    backstr = SystemConstSet.SIGN_SET_DEF_SHWOR ;
                }
                else
                {
                    backstr = SystemConstSet.SIGN_SET_DEF_NOWOR;
                }
             }
            else
            {
                backstr = SystemConstSet.SIGN_SET_DEF_NOWOR;//无记录
            }
            return backstr;
        }






    }






}
