/*
 * Stores customer-registration details in a local database, changes named system configuration
 * values, and passes permission changes to a stored procedure. The registration method reads
 * Sys_RegInfo first, then either updates its first row or inserts a new one. The other two methods
 * open a DbContext with WebLogin.accessToken and return a WebResResult serialized to JSON. Every
 * method reads shared login state from WebLogin: the local connection string, the access token,
 * CompanyCode and KhtSysMode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Net.Http;
using System.Web.Mvc;
using System.Linq;
using Model;
using BLL;
using DBUtility;
using System.Data.Odbc;
using System.Web.Script.Serialization;
using System.Net.Http.Headers;
using static Model.Web_Query;

namespace EVTAVIA.Controllers
{
    public partial class WltKhtWebController : EVTAVIA.Controllers.BaseController
    {
        /// <summary>
        /// 客户通注册资料写入本地
        /// </summary>
        /// <param name="CodeNumber"></param>
        /// <param name="SubNumber"></param>
        /// <param name="DesCode"></param>
        /// <param name="Company"></param>
        /// <param name="ProName"></param>
        /// <param name="CityName"></param>
        /// <param name="Person"></param>
        /// <param name="Mobile"></param>
        /// <param name="PayType"></param>
        /// <param name="RegTypeID"></param>
        /// <param name="EditionCode"></param>
        /// <returns></returns>
        public bool UpdateLocalKHTRegisterInfo(string CodeNumber, string SubNumber, string DesCode, string Company, string ProName, string CityName, string Person, string Mobile, string PayType, string RegTypeID, string EditionCode, string GraspEdition)
        {
            // The whole table is read, but only the row count and the first row's ID are used to
            // choose between update and insert.
            string sqlstr = "Select * From Sys_RegInfo";
            DataTable dt_res = new DbHelper(WebLogin.LocalConnectionString, this).ExecuteDataSet(sqlstr).Tables[0];

            // One parameter array serves both statements. The UPDATE statement references only
            // some of these parameters, and the others go unused. @CreateTime is filled from
            // WebLogin.KhtSysMode.
            SqlParameter[] ps = new SqlParameter[]
            {
                new SqlParameter("@CodeNumber", SqlDbType.NVarChar) { Value = CodeNumber },
                new SqlParameter("@SubNumber", SqlDbType.NVarChar) { Value = SubNumber },
                new SqlParameter("@DesCode", SqlDbType.NVarChar) { Value = DesCode },
                new SqlParameter("@Company", SqlDbType.NVarChar) { Value = Company },
                new SqlParameter("@ProName", SqlDbType.NVarChar) { Value = ProName },
                new SqlParameter("@CityName", SqlDbType.NVarChar) { Value = CityName },
                new SqlParameter("@Person", SqlDbType.NVarChar) { Value = Person },
                new SqlParameter("@Mobile", SqlDbType.NVarChar) { Value = Mobile },
                new SqlParameter("@CompanyCode", SqlDbType.NVarChar) { Value = WebLogin.CompanyCode },
                new SqlParameter("@PayType", SqlDbType.NVarChar) { Value = PayType },
                new SqlParameter("@RegTypeID", SqlDbType.NVarChar) { Value = RegTypeID },
                new SqlParameter("@EditionCode", SqlDbType.NVarChar) { Value = EditionCode },
                new SqlParameter("@CreateTime", SqlDbType.NVarChar) { Value = WebLogin.KhtSysMode },
            };

            // When any row exists, only the first row is updated. CodeNumber, SubNumber, DesCode,
            // Company, CompanyCode, PayType and RegTypeID keep their stored values in this branch.
            if (dt_res.Rows.Count > 0)
            {
                string regId = dt_res.Rows[0]["ID"].ToString();
                sqlstr = "Update Sys_RegInfo set ProName=@ProName,CityName=@CityName,Person=@Person,Mobile=@Mobile,CreateTime=@CreateTime,EditionCode=@EditionCode where ID=@ID";
                // Concat builds a new array of fourteen parameters, with @ID last, for the WHERE
                // clause.
                ps = ps.Concat(new[] { new SqlParameter("@ID", SqlDbType.NVarChar) { Value = regId } }).ToArray();
            }
            else
            {
                sqlstr = "Insert Into Sys_RegInfo([CodeNumber]     ,[SubNumber]    ,[DesCode]    ,[Company]   ,[ProName]              ,[CityName]               ,[Person]     ,[Mobile]     ,[CompanyCode]  ,[PayType]   ,[RegTypeID]   ,[EditionCode]   ,[CreateTime]) Values (@CodeNumber,@SubNumber,@DesCode,@Company,@ProName,@CityName,@Person,@Mobile,@CompanyCode,@PayType,@RegTypeID,@EditionCode,@CreateTime)";
            }

            // Returns true when at least one row was affected. If the row with that ID has been
            // removed since the read, the update matches nothing and the method returns false.
            return new DbHelper(WebLogin.LocalConnectionString, this).ExecuteNonQuery(sqlstr, ps) > 0;
        }

        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="CfgValue"></param>
        /// <param name="CfgName">1、CurCompanyLicenseNo统一社会信用代码 2、CurCompanyCustCode开户申请码</param>
        /// <returns>操作结果</returns>
        public string ChangeKhtSysdata(string CfgValue, string CfgName)
        {
            WebResResult wr = new WebResResult();
            string sqlstr = "";
            try
            {
                using (DbContext dbContext = new DbContext(WebLogin.accessToken, this))
                {
                    var cfgValue = CfgValue;
                    var cfgName = CfgName;
                    DateTime cfgDatetime = DateTime.Now;

                    // The property names of the anonymous object become the @CfgValue, @CfgName
                    // and @CfgTime parameters. CfgTime is the server's local time.
                    object pCmdParams = new { CfgValue = cfgValue, CfgName = cfgName, CfgTime = cfgDatetime };
                    sqlstr = @"Update SYS_Config Set CfgValue=@CfgValue ,CfgTime=@CfgTime Where CfgName=@CfgName";

                    // Extra statements are added only when KhtSysMode is "1" and CfgName is one of
                    // two names. Any other name updates SYS_Config alone.
                    if (WebLogin.KhtSysMode == "1")
                    {
                        //（微贸版）金税2.0和三代会单掉线！原来的Update语句没有修改系统参数视图内的表，所以修改的内容没有真正更新到数据库，需要及时修改它
                        if (CfgName.Equals("CurCompanyLicenseNo"))
                        {
                            // The count comes from a separate query run first, and its text is
                            // spliced into the batch. If the count is "0", the batch reads "If 0=0
                            // Insert ...". The insert creates the CmpSerial 0 row: it takes
                            // @CfgValue as the licence number and copies CurCompanyName's CfgValue
                            // into the name, social, area and location columns. Any other count
                            // updates that row instead.
                            string cmpCount = dbContext.ExecuteSingle<string>("", "Select Count_Big(*) From SYS_TaxCard Where CmpSerial=0", pCmdParams);
                            sqlstr = sqlstr + "; If " + cmpCount + "=0 Insert Into Sys_TaxCard(CmpSerial,CmpName,CmpSocial,CmpLicenseNo,CmpArea,CmpLocation) Select 0 as CmpSerial,CfgValue as CmpName,CfgValue as CmpSocial,@CfgValue as CmpLicenseNo,CfgValue as CmpArea,CfgValue as CmpLocation From SYS_Config where CfgName='CurCompanyName' Else UPDATE SYS_TaxCard SET CmpLicenseNo =@CfgValue WHERE CmpSerial = 0";
                        }
                        else if (CfgName.Equals("CurCompanyCustCode"))
                        {
                            // Follows the same pattern for the SYS_OptionInfo row with OptionIndex
                            // 260. The batch inserts that row with the value in OptionCtrlChar or
                            // updates it if it exists.
                            string optionCount = dbContext.ExecuteSingle<string>("", "Select Count_Big(*) From SYS_OptionInfo Where OptionIndex=260", pCmdParams);
                            sqlstr = sqlstr + "; If " + optionCount + "=0 Insert Into Sys_OptionInfo(OptionGroupNo,OptionSubNo,OptionClassNo,OptionIndex,OptionCtrlChar) Values (1,0,0,260,@CfgValue) Else UPDATE SYS_OptionInfo SET OptionCtrlChar =@CfgValue WHERE OptionIndex = 260";
                        }
                    }

                    // The SYS_Config update and any added statement are sent together in one call.
                    dbContext.Execute(sqlstr, pCmdParams);
                    wr.Set("ResultCode", "200");
                    wr.Set(MSGKey, "OK");
                    return wr.ToJSON();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the count queries, produces ResultCode 500 and
                // the exception message.
                wr.Set("ResultCode", "500");
                wr.Set("ResultMsg", ex.Message);
                wr.Set(MSGKey, "Error");
                return wr.ToJSON();
            }
        }

        /// <summary>
        /// 客户通权限更新 190811
        /// </summary>
        /// <param name="data"></param>
        /// <returns>操作结果</returns>
        public string HandleKhtRight(HandleKhtRightModel data)
        {
            // ResultCode is set to 200 before the call, so the success code is in place from the
            // start.
            WebResResult wr = new WebResResult();
            wr.Set("ResultCode", "200");
            try
            {
                using (DbContext dbContext = new DbContext(WebLogin.accessToken, this))
                {
                    object pCmdParams = new
                    {
                        Use_TYPE = data.Use_TYPE,
                        Use_ID = data.Use_ID,
                        Code = data.Code,
                        Operation = data.Operation,
                    };
                    // The stored procedure receives the four properties of data as its parameters.
                    dbContext.Execute("usp_next_handle_khtRigth", pCmdParams);
                }
                wr.Set("ResultCode", "200");
                return wr.ToJSON();
            }
            catch (Exception ex)
            {
                // On failure, only ResultMsg is added, so the returned JSON still carries
                // ResultCode 200 together with the error text.
                wr.Set("ResultMsg", ex.Message);
                return wr.ToJSON();
            }
        }
    }
}
