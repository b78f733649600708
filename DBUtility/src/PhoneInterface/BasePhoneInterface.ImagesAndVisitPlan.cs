/*
 * Deletes and checks uploaded-image rows in T_Biz_BelratorUploadImage, and saves a visit plan as
 * one header row plus one detail row per plan entry. The image methods run against the connection
 * that ConfigHelper.GetNextDB returns for DbName, while VisitPlan passes DbName straight to its
 * insert helpers. Each delete reports true only when at least one row was removed, and VisitPlan
 * reports its outcome as a status string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;
using System.Web.UI;
using Model;
using DBUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;
using System.Net.Mail;
using DBUtility.PhoneInterface;


namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        #region 自定义SQL的插入修改
        /// <summary>
        /// Removes every image row whose FCheckBillID equals BillNumberID; when nothing matches,
        /// the result is false rather than an error.
        /// </summary>
        public bool UploadImageDelete(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strILCols = strSql.Append("Delete T_Biz_BelratorUploadImage Where FCheckBillID=@BillNumberID");

            StringBuilder strILVals = new StringBuilder().Append("and FBillType=@FBillType");

            SqlParameter[] parameters = new SqlParameter[1];
            // Only @BillNumberID appears in the executed SQL, so it is the single parameter bound.
            parameters[0] = ConvertExtensionSQLMD.GetParameter("@BillNumberID", SqlDbType.VarChar);

            parameters[0].Value = BillNumberID;
            int rows = DbHelperSQL.ExecuteSql(ConfigHelper.GetNextDB(DbName), strILCols.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;

            }
        }
        public bool UpLoadImagelistExists(string DbName, string BillNumberID)
        {
            StringBuilder strILCols = new StringBuilder();
            strILCols.Append("Select FPhotoList from T_Biz_BelratorUploadImage ");
            // Single quotes in BillNumberID are doubled so the value stays inside one string
            // literal, and null is replaced by an empty string before quoting.
            strILCols.Append("Where FCheckBillID=" + "'" + (BillNumberID ?? "").Replace("'", "''") + "'");
            return DbHelperSQL.Exists(ConfigHelper.GetNextDB(DbName), strILCols.ToString());
        }
        /// <summary>
        /// Matches on FPhotoList instead of FCheckBillID, so BillNumberID is compared with the
        /// photo-list value here.
        /// </summary>
        public bool UpLoadImagelistDelete(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strILCols = strSql.Append("Delete T_Biz_BelratorUploadImage Where FPhotoList=@BillNumberID");
            StringBuilder strILVals = new StringBuilder().Append("and FPhotoState=@FPhotoState");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = ConvertExtensionSQLMD.GetParameter("@BillNumberID", SqlDbType.VarChar);
            parameters[0].Value = BillNumberID;
            int rows = DbHelperSQL.ExecuteSql(ConfigHelper.GetNextDB(DbName), strILCols.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
        /// <summary>
        /// 保存巡店计划
        /// </summary>
        /// <param name="DbName">账套名</param>
        public string VisitPlan(string DbName, string LoginID, String LoginName, String BillDate, string BillNumberID, String Name, String Comment, List<Model.JsonClass.VisitPlan> VisitPlan)
        {
            string result = "";
            int DataFlag = 0;
            int ListFlag = 0;
            Model.Belrator_EmBaiCusPlan t = new Model.Belrator_EmBaiCusPlan();//实体类

            // BillNumberID is stored in FDescription and Comment in FBillNumberID; both status
            // fields start at "0".
            t.FDescription = BillNumberID;
            t.FBillNameID = Name;
            t.FBillerID = LoginID;
            t.FBillerName = LoginName;
            t.FBillDate = BillDate;
            t.FBillNumberID = Comment;
            t.FStuts = "0";
            t.F_VisitState = "0";

            Model.Belrator_EmBaiCusPlan Info = t;
            DataFlag = dal.Insert(DbName, Info);
            // One detail object is reused, and each pass overwrites all four of its fields before
            // inserting; Edition links every detail row to BillNumberID.
            Belrator_EmBaiCusPlan_list tl = new Belrator_EmBaiCusPlan_list();
            foreach (Model.JsonClass.VisitPlan vp in VisitPlan)
            {
                tl.Edition = BillNumberID;
                tl.Guid = vp.ID.ToString();
                tl.Unit = vp.Number.ToString();
                tl.FRemarks = vp.ItemNumber.ToString();
                // ListFlag is overwritten on every pass, so only the last detail insert's result
                // is kept.
                ListFlag = doa.Insert(DbName, tl);
            }
            // Example: if the header insert returns 1 and three detail inserts return 1, 1, 0, the
            // result is FormSaveFail. An empty VisitPlan list also leaves ListFlag at 0, which
            // gives FormSaveFail.
            if (DataFlag == 0 || ListFlag == 0)
            {
                result = "FormSaveFail";
            }
            else
            {
                result = "FormSaveSuccess";
            }
            return result;

        }

        
    }
}
