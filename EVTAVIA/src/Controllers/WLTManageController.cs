/*
 * Serves system data records and keeps a semicolon-separated list of payment names in each
 * record's aliOrWeChat column. Every query starts from SysDataTypeClassBLL.CreateAutoCompilerSql
 * with the CloudPrint setting. It then adds a Where clause built as text, and either reads a
 * DataTable or issues an update. The two listing actions return JSON shaped as { rows = dt } and
 * allow GET, while the payment actions answer through JsonRecord and turn any exception into a
 * JsonRecord of that exception. Each payment action takes the record id from the formula request
 * value, which must pass isInt before it is placed in a query.
 */
using DBUtility.WEBEditionName;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DBUtility;
using DbHelperSQL = EVTAVIA.Controllers.WLTManageSqlHelper;
using JsonHelper = EVTAVIA.Controllers.WLTManageJsonHelper;

namespace EVTAVIA.Controllers
{

    public partial class WLTManageController : BaseController
    {

        JsonHelper DataToJson = new JsonHelper();

        Belrator_BTypeLeveal businessLogic = new Belrator_BTypeLeveal();
        Belrator_BTypeClass classRepository = new Belrator_BTypeClass();
        Belrator_BTypeArea areaRepository = new Belrator_BTypeArea();
        //云打印应用
        string CloudPrint = DBUtility.PubConstant.CloudPrint;

        static readonly object objs = new object();



        #region 系统数据增改

        /// <summary>
        /// 获取系统数据
        /// </summary>
        /// <returns></returns>
        public JsonResult GetSysDataTypeClass()
        {
            DataTable dt = SysDataTypeClassBLL.CreateAutoCompilerSql(CloudPrint).GetDataTable();

            JsonResult JsonResult = this.Json(new { rows = dt }, JsonRequestBehavior.AllowGet);
            return JsonResult;
        }


        /// <summary>
        /// 查询系统数据类型详情
        /// </summary>
        /// <param name="typeclass">typeclass</param>
        /// <returns></returns>
        public JsonResult GetSysDataByTypeClass(string typeclass)
        {
            // A null typeclass becomes an empty string, and single quotes are doubled so the value
            // stays inside the quoted SQL literal.
            DataTable dt = SysDataTypeClassBLL.CreateAutoCompilerSql(CloudPrint).Where("typeclass = '" + (typeclass ?? "").Replace("'", "''") + "'").GetDataTable();

            JsonResult JsonResult = this.Json(new { rows = dt }, JsonRequestBehavior.AllowGet);
            return JsonResult;
        }


        /// <summary>
        /// 系统数据设置
        /// </summary>
        /// <returns></returns>
        public ActionResult V_Sysdata()
        {
            return View();
        }


        #endregion

        #region 收款码设置

        public ActionResult UpdateReportFormula()
        {
            try
            {
                string formula = DbHelperSQL.GetString(Request["formula"]);
                string PayName = DbHelperSQL.GetString(Request["PayName"]);
                // Rejects a non-integer id before it is concatenated into the Where clause below.
                if (!formula.isInt())
                {
                    return JsonRecord(false);
                }
                string aliOrWeChat = "";
                DataTable ds = SysDataTypeClassBLL.CreateAutoCompilerSql(CloudPrint).Where("id = " + formula).GetDataTable();
                if (ds.GetRows() > 0)
                {
                    aliOrWeChat = ds.Rows[0]["aliOrWeChat"].GetString();
                }
                else
                {
                    DbHelperSQL dbid = new DbHelperSQL();
                    string[] bmp = new string[6]; bmp[0] = Belrator_Constant.TableName_SysDataTypeClass; bmp[1] = "aliOrWeChat"; bmp[2] = "NextWithdraw"; bmp[3] = "文本付款二维码(大)"; bmp[4] = "id"; bmp[5] = formula;
                    if (dbid.CustomTableEdit(bmp) > 0)
                    {
                        return JsonRecord(true);
                    }
                    return JsonRecord(false);
                }
                // The list is read as name;name;..., and only even positions are compared with
                // PayName.
                string[] str = aliOrWeChat.Split(';');
                List<string> list = str.ToList();
                // A short list toggles PayName. If PayName is present, that entry is removed and
                // the rest is written back. If it is absent, PayName is prepended. Example: with
                // "A;B", PayName A gives "B" and PayName C gives "C;A;B". An empty value splits
                // into one empty entry, so PayName C gives "C;".
                if (list.Count <= 2 || (string.IsNullOrEmpty(aliOrWeChat)))
                {
                    bool gl = false;
                    for (int i = 0; i < list.Count; i = i + 2)
                    {
                        if (str[i] == PayName)
                        {
                            gl = true;
                            // The list is rejoined right after each removal, so aliOrWeChat always
                            // holds the latest list when it is written below.
                            list.RemoveAt(i); aliOrWeChat = string.Join(";", list);
                        }
                    }
                    if (gl)
                    {
                        DbHelperSQL dbid = new DbHelperSQL();
                        string[] bmp = new string[6]; bmp[0] = Belrator_Constant.TableName_SysDataTypeClass; bmp[1] = "aliOrWeChat"; bmp[2] = "NextWithdraw"; bmp[3] = aliOrWeChat; bmp[4] = "id"; bmp[5] = formula;
                        if (dbid.CustomTableEdit(bmp) > 0)
                        {
                            return JsonRecord(true);
                        }
                        return JsonRecord(false);
                    }
                    DbHelperSQL dbid2 = new DbHelperSQL();
                    string[] bmp2 = new string[6]; bmp2[0] = Belrator_Constant.TableName_SysDataTypeClass; bmp2[1] = "aliOrWeChat"; bmp2[2] = "NextWithdraw"; bmp2[3] = PayName + ";" + aliOrWeChat; bmp2[4] = "id"; bmp2[5] = formula;
                    if (dbid2.CustomTableEdit(bmp2) > 0)
                    {
                        return JsonRecord(true);
                    }
                    return JsonRecord(false);
                }
                // Lists with more than two entries take no removal path, and PayName is always
                // prepended, even if it is already present.
                DbHelperSQL dbid3 = new DbHelperSQL();
                string[] bmp3 = new string[6]; bmp3[0] = Belrator_Constant.TableName_SysDataTypeClass; bmp3[1] = "aliOrWeChat"; bmp3[2] = "NextWithdraw"; bmp3[3] = PayName + ";" + aliOrWeChat; bmp3[4] = "id"; bmp3[5] = formula;
                if (dbid3.CustomTableEdit(bmp3) > 0)
                {
                    return JsonRecord(true);
                }
                return JsonRecord(false);
            }
            catch (Exception ee)
            {
                return JsonRecord(ee);
            }
        }

        public ActionResult GetPayImage()
        {
            try
            {
                // Reads the raw request value directly, and the same isInt check guards the query
                // on the next line.
                if (!Request["formula"].isInt())
                {
                    return JsonRecord(false);
                }
                // Returns the whole matching table, which holds zero or more rows for this id.
                return JsonRecord(SysDataTypeClassBLL.CreateAutoCompilerSql(CloudPrint).Where("id = " + Request["formula"]).GetDataTable());
            }
            catch (Exception ee)
            {
                return JsonRecord(ee);
            }
        }

        public ActionResult DelAliOrWeChat()
        {
            try
            {
                if (Request["formula"].isInt())
                {
                    // A positive updated-row count is treated as success. Zero rows means the id
                    // matched nothing and is reported as a failed delete.
                    if (SysDataTypeClassBLL.CreateAutoCompilerSql(CloudPrint).Where("id = " + Request["formula"]).Set("aliOrWeChat", "NextWithdraw").GetUpdate() > 0)
                    {
                        return JsonRecord(Reason.成功, ErrorInfo.删除成功);
                    }
                    return JsonRecord(Reason.失败, ErrorInfo.删除失败);
                }
                // Reached only when formula is not an integer, so no query is built.
                return JsonRecord(Reason.失败, ErrorInfo.ID获取失败);
            }
            catch (Exception ee)
            {
                return JsonRecord(ee);
            }

        }

        #endregion


    }
}
