/*
 * Deletes PromoEtype rows for a bill, with the path chosen by the logged-in user's profile. If the
 * user has a PostNumber, the btypeid argument is replaced by the Company_id values from the user's
 * ManageCompany JSON, and a direct SQL delete runs that is limited to rows whose operator is this
 * user. Otherwise the delete goes to PromoEtypeBLL with the user's database name. Both paths
 * return a Comm.Result carrying a success or failure message.
 */
using BLL;
using DBUtility;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{

    public partial class WLTManageController : BaseController
    {

        #region 删除策略
        public ActionResult DelPromoEtype(string btypeid, string billnumberid, string billType)
        {
            // An empty billnumberid falls back to the user's EmployeeNumber, so both branches
            // delete by it.
            if (string.IsNullOrEmpty(billnumberid))
                billnumberid = Comm.GetFieldValue(this.GetLoginName(), "EmployeeNumber");

            if (!string.IsNullOrEmpty(Comm.GetFieldValue(this.GetLoginName(), "PostNumber")))
            {
                dynamic companyList = JsonConvert.DeserializeObject(Comm.GetFieldValue(this.GetLoginName(), "ManageCompany"));

                btypeid = "";
                // Builds a quoted, comma-separated list: companies A and B give 'A','B'. The last
                // item gets no trailing comma.
                for (int i = 0; i < companyList.Count; i++)
                {
                    if (i == companyList.Count - 1)
                    {
                        btypeid = (string)(btypeid + ("'" + companyList[i]["Company_id"].ToString() + "'"));
                    }
                    else
                    {
                        btypeid = (string)(btypeid + ("'" + companyList[i]["Company_id"].ToString() + "'" + ","));
                    }
                }

                DbHelperSQL BD = new DbHelperSQL();
                string strSql = @"delete from PromoEtype where btypeid in (" + btypeid + ") and billnumberid=@billnumberid and billType=@billType and operator = @operator";
                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@billnumberid", (object)billnumberid ?? DBNull.Value),
                    new SqlParameter("@billType", (object)billType ?? DBNull.Value),
                    new SqlParameter("@operator", (object)this.GetLoginName() ?? DBNull.Value)
                };

                // Success means at least one row was removed, and zero affected rows reports
                // failure.
                if (BD.ExecuteSql(strSql, parameters) > 0)
                {
                    return Comm.Result(this, "删除成功.");
                }
                else
                {
                    return Comm.Result(this, "删除失败.");
                }
            }
            else
            {
                // This path passes the caller's btypeid through unchanged.
                return new PromoEtypeBLL().DelPromoEtype(btypeid, billnumberid, this.GetDBName(), billType, this.GetLoginName())
                    ? Comm.Result(this, "删除成功.")
                    : Comm.Result(this, "删除失败.");
            }
        }
        #endregion
    }

};
