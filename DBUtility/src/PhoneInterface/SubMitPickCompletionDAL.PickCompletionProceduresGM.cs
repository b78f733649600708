/*
 * Two-stage submission for the GM pick and completion flows. Each method serialises the model to
 * JSON and runs a first procedure. Only if that procedure's first returned cell is greater than
 * zero does it run the ...GMPost procedure, take vchcode from that procedure's first cell and
 * finish with GMFtpFileUploadGraspGM. The upload's result is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class SubMitPickCompletionDAL
    {
        #region 计划员上传拣配文件
        /// <summary>
        /// 计划员将分配任务推送到PDA端 2018-11-24
        /// </summary>
        /// <param name="Model">上传条件</param>
        /// <param name="vchcode">返回值</param>
        public bool SubmitPickBillDataProcedureGM(SubmitPickBillDataByGraspGM Model, ref string vchcode)
        {
            string sSQL = string.Format("P_PDA_AllocateTaskToPDAByGrasp_GM {0}", Model.ToJson());
            DataSet dtSet = DbHelperSQL.RunProcedure("P_PDA_AllocateTaskToPDAByGrasp_GM", sSQL);
            // A missing result, or a first cell of 0 or less, returns false here, leaving vchcode
            // unchanged and skipping the upload.
            if (dtSet.HaveRows() && Convert.ToInt32(dtSet.Tables[0].Rows[0][0]) > 0)
            {
                sSQL = string.Format("P_PDA_AllocateTaskToPDAByGrasp_GMPost {0}", Model.ToJson());
                DataTable dt = DbHelperSQL.RunProcedure("P_PDA_AllocateTaskToPDAByGrasp_GMPost", sSQL).Tables[0];
                // vchcode is set before the upload, so it keeps the new value even when the upload
                // then returns false.
                if (dt.GetCount() > 0) vchcode = dt.Rows[0][0].ToString();
                bool flag = GMFtpFileUploadGraspGM(Model);
                return flag;
            }
            return false;
        }
        #endregion

        #region 仓库管理员上传完工文件
        /// <summary>
        /// 仓库管理员上传完工文件 2018-11-24
        /// </summary>
        /// <param name="Model">上传条件</param>
        /// <param name="vchcode">返回值</param>
        public bool SubmitCompletionBillDataProcedureGM(SubmitCompletionBillDataByGraspGM Model, ref string vchcode)
        {
            string sSQL = string.Format("P_PDA_AllocateTaskCompleteByGrasp_GM {0}", Model.ToJson());
            DataSet dtSet = DbHelperSQL.RunProcedure("P_PDA_AllocateTaskCompleteByGrasp_GM", sSQL);
            if (dtSet.HaveRows() && Convert.ToInt32(dtSet.Tables[0].Rows[0][0]) > 0)
            {
                // The completion path calls the same ...ToPDAByGrasp_GMPost procedure as the pick
                // path.
                sSQL = string.Format("P_PDA_AllocateTaskToPDAByGrasp_GMPost {0}", Model.ToJson());
                DataTable dt = DbHelperSQL.RunProcedure("P_PDA_AllocateTaskToPDAByGrasp_GMPost", sSQL).Tables[0];
                if (dt.GetCount() > 0) vchcode = dt.Rows[0][0].ToString();
                bool flag = GMFtpFileUploadGraspGM(Model);
                return flag;
            }
            return false;
        }
        #endregion
    }
}
