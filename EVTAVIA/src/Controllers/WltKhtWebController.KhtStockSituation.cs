/*
 * Serves web requests for counterpart customer units and their stock situation records: listing
 * units, reading system data, reading, saving and deleting stock records, and returning units and
 * images for a product. Queries either run SQL looked up in CSqlDic by a hash key on a DbContext
 * from BLLFactory, or hand a db helper and this controller to App_PtypeService. Every method
 * except GetKhtPtypeUnit builds a WebResResult that starts as failed, marks success once the data
 * call returns, and serializes it with EntityToJsonAPI. Exceptions are caught per method and
 * reported through ErrMsg, usually with a fixed Chinese message in ResData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using Model;
using DBUtility;
using Newtonsoft.Json;
using ClaHelp;
using Newtonsoft.Json.Linq;
using static Model.Web_Query;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 往来客户web控制器
    /// </summary>
    public partial class WltKhtWebController : BaseController
    {
        /// <summary>
        /// 查询往来客户单位
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string GetBelratorKhtRightList(GetBelratorKhtRightListModel data)
        {
            WebResResult webResResult = new WebResResult();
            // Starting as failed means any path that leaves before the success assignment,
            // including the empty-result branch, reports failure.
            webResResult.Success = enumWebAPIResult.执行失败.GetEnumInt();
            try
            {
                using (DbContext db = BLLFactory<App_Ptype>.Instance.GetDbHelper(UserInfo, Request))
                {
                    // Converts the 1-based Page and page size into a row range: page is the first
                    // row number and snStr the last, e.g. Page=3, rows=20 gives rows 41 to 60.
                    object paranJson = new { data.khsort, UserInfo, page = (data.Page - 1) * data.rows + 1, snStr = data.rows * data.Page };
                    // The SQL text is chosen by the request model's hash code, so the lookup
                    // depends on how that model computes GetHashCode.
                    string strSql = CSqlDic.GetSqlInfo(data.GetHashCode(), db, CSqlDic.strPT_AppSql, true);
                    // The result is read as two tables: the first holds the total count in column
                    // cnt, the second holds the rows of the requested page.
                    DataTable[] DTA = db.GetSPArray(strSql, paranJson);     
                    // Only an empty array is handled here; fewer than two tables or a first table
                    // with no rows throws on the next lines and ends in the catch block.
                    if (DTA.Count()> 0)
                    {
                        // The unboxing cast requires cnt to come back as a 32-bit integer; any
                        // other column type throws InvalidCastException.
                        webResResult.Total = (int)DTA[0].Rows[0]["cnt"];
                        webResResult.ResData = DTA[1];
                        webResResult.Success = enumWebAPIResult.成功.GetEnumInt();
                    }
                    else {  
                        webResResult.ResData = "获取往来客户单位信息为空";
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text goes to ErrMsg while ResData carries a fixed message for
                // display.
                webResResult.ErrMsg = ex.Message;
                webResResult.ResData = "获取往来客户单位信息错误！";
            }
            return EntityToJsonAPI(webResResult);

        }

        /// <summary>
        /// 获取往来客户单位系统数据
        /// </summary>
        /// <returns></returns>
        public string GetWltKhtSysDataList(string TeamNum)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Success = enumWebAPIResult.执行失败.GetEnumInt();
            try
            {
                using (DbContext db = BLLFactory<App_Ptype>.Instance.GetDbHelper(UserInfo, Request))
                {
                    // The SQL key is the hash of the TeamNum string; a null TeamNum throws here
                    // and is reported through the catch block.
                    string strSql = CSqlDic.GetSqlInfo(TeamNum.GetHashCode(), db, CSqlDic.strPT_AppSql, true);
                    DataTable resDT = db.GetDataTable(strSql, new { TeamNum }); 
                    // Success is set whatever the row count, so an empty table is still a
                    // successful reply.
                    webResResult.Success = enumWebAPIResult.成功.GetEnumInt();
                    webResResult.ResData = resDT;             
                }
            }
            catch (Exception ex)
            {
                webResResult.ErrMsg = ex.Message;
                webResResult.ResData = "获取往来客户单位系统数据错误！";
            }
            return EntityToJsonAPI(webResResult);                      
            
        }

        /// <summary>
        /// 获取往来客户商品库存情况
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string GetKhtPtypeStockStandard(GetKhtPtypeStockStandardModel data)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Success = enumWebAPIResult.执行失败.GetEnumInt();
            try
            {
                int nTotal = 0;
                // The service fills nTotal through the ref parameter; it stays 0 if the service
                // never sets it.
                DataTable resDT = App_PtypeService.GetKhtPtypeStockStandard(BLLFactory<App_Ptype>.Instance.GetDbHelper(UserInfo, Request), data, ref nTotal, this);
                webResResult.Success = enumWebAPIResult.成功.GetEnumInt();
                webResResult.ResData = resDT;
                webResResult.Total = nTotal;
            }
            catch (Exception ex)
            {
                webResResult.ErrMsg = ex.Message;
                webResResult.ResData = "获取往来客户商品库存情况错误！";
            }
            return EntityToJsonAPI(webResResult);

        }

        /// <summary>
        /// 买方保存库存情况
        /// </summary>
        /// <param name="PtypeID"></param>
        /// <returns></returns>
        public string SaveStockSituationData(string PtypeID)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Success = enumWebAPIResult.执行失败.GetEnumInt();
            try
            {
                // The service's boolean alone decides success; each branch below returns its own
                // serialized result.
                bool isBaoCun = App_PtypeService.SaveStockSituationData(BLLFactory<App_Ptype>.Instance.GetDbHelper(UserInfo, Request),PtypeID, this);
                if (isBaoCun)
                {
                    webResResult.Success = enumWebAPIResult.成功.GetEnumInt();
                    webResResult.ResData = "保存库存情况成功";
                    return EntityToJsonAPI(webResResult);
                }
                else {
                    webResResult.ResData = "保存库存情况错误，联系管理员";
                    return EntityToJsonAPI(webResResult);  
                }

               
            }
            catch (Exception ex)
            {
                webResResult.ErrMsg = ex.Message;
                webResResult.ResData = "保存库存情况错误，联系管理员";
                return EntityToJsonAPI(webResResult); 
            }
        
        }

        /// <summary>
        /// 保存库存商品情况
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string SaveStockSituationDataPtype(SaveStockSituationDataPtypeModel data)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Success = enumWebAPIResult.执行失败.GetEnumInt();
            try
            {
                using (DbContext db = BLLFactory<App_Ptype>.Instance.GetDbHelper(UserInfo, Request))
                {
                    // The value the service returns decides success; an exception also marks
                    // this call as failed.
                    bool isBaoCun = App_PtypeService.SaveStockSituationData(BLLFactory<App_Ptype>.Instance.GetDbHelper(UserInfo, Request), data, this);
                    if (isBaoCun)
                        webResResult.Success = enumWebAPIResult.成功.GetEnumInt();
                    else
                        webResResult.ResData = "保存库存情况错误，联系管理员";
                    // On success ResData is left unset, so the client gets only the success code.
                    return EntityToJsonAPI(webResResult);
                }
            }
            catch (Exception ex)
            {
                webResResult.ErrMsg = ex.Message;
                webResResult.ResData = "保存库存情况错误，联系管理员";
                return EntityToJsonAPI(webResResult);
            }
          

        }


        /// <summary>
        /// 买方删除库存情况
        /// </summary>
        /// <param name="PtypeRec"></param>
        /// <returns></returns>
        public string DeleteStockSituation(string PtypeRec)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Success = enumWebAPIResult.执行失败.GetEnumInt();
            try
            {
                using (DbContext db = BLLFactory<App_Ptype>.Instance.GetDbHelper(UserInfo, Request))
                {
                    // The key hashes PtypeRec left-padded to width 10 (e.g. "123" becomes seven
                    // spaces then "123"), and the text is taken from strNetSql rather than
                    // strPT_AppSql.
                    string strSql = CSqlDic.GetSqlInfo(PtypeRec.PadLeft(10).GetHashCode(), db, CSqlDic.strNetSql, true);
                    int reCount = db.ExecuteBySql(strSql, new { PtypeRec });

                    // Only one or more affected rows counts as a deletion; zero rows reports
                    // failure even though no exception occurred.
                    if (reCount > 0)
                    {
                        webResResult.Success = enumWebAPIResult.成功.GetEnumInt();
                        webResResult.ResData = "删除成功";
                        return EntityToJsonAPI(webResResult);
                    }
                    else
                    {
                        webResResult.ResData = "删除失败，联系管理员";
                        return EntityToJsonAPI(webResResult);
                    }
                }
            }
            catch (Exception ex)
            {
                webResResult.ErrMsg = ex.Message;
                webResResult.ResData = "删除失败，联系管理员";
                return EntityToJsonAPI(webResResult);
            }

        }

        /// <summary>
        /// 买方库存情况单位数据
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public string GetKhtPtypeUnit(string ptypeid)
        {
            try
            {
                DataTable khtUnit = App_PtypeService.GetKhtPtypeUnit(BLLFactory<App_Ptype>.Instance.GetDbHelper(UserInfo, Request), ptypeid, this);
                // Replies with an anonymous object rather than WebResResult: a lowercase success
                // using 执行成功, and ResData holding the rows with total equal to their count.
                return EntityToJsonAPI(new { success = enumWebAPIResult.执行成功.GetEnumInt(), ResData = new { rows = khtUnit, total = khtUnit.Rows.Count } });

            }
            catch (Exception ex)
            {
               // The failure reply carries only success and ErrMsg, with no ResData.
               return EntityToJsonAPI(new { success = enumWebAPIResult.执行失败.GetEnumInt(), ErrMsg = ex.Message });
            }
        }

        /// <summary>
        /// 往来客户看货
        /// </summary>
        /// <param name="PtypeID"></param>
        /// <returns></returns>
        public string GetKhtPtypeImage(string PtypeID)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Success = enumWebAPIResult.执行失败.GetEnumInt();
            try
            {
                // Starting with an empty list means a null or empty JSON string from the service
                // produces a successful reply with no images.
                List<ReturnKhtPtypeUrl> lstRetKhtPtypeUrl = new List<ReturnKhtPtypeUrl>();

                string strJson = App_PtypeService.GetKhtPtypeImage(BLLFactory<App_Ptype>.Instance.GetDbHelper(UserInfo, Request), PtypeID, this);
                if (!string.IsNullOrEmpty(strJson)) 
                { lstRetKhtPtypeUrl = JsonConvert.DeserializeObject<List<ReturnKhtPtypeUrl>>(strJson); }
                for (int i = 0; i < lstRetKhtPtypeUrl.Count(); i++)
                {
                    // PhotoFile is treated as a path under the site root; MapPath turns it into a
                    // physical path so the file's existence can be checked.
                    if (System.IO.File.Exists(Server.MapPath(@"/" + lstRetKhtPtypeUrl[i].PhotoFile)))
                    {
                        // An existing file's relative path is replaced by the image URL built from
                        // the current request.
                        lstRetKhtPtypeUrl[i].PhotoFile = WebCommon.GetPtypeImageUrl(this.Request, @"/" + lstRetKhtPtypeUrl[i].PhotoFile);
                    }
                    else { lstRetKhtPtypeUrl[i].PhotoFile = ""; }
                }
                webResResult.Success = enumWebAPIResult.成功.GetEnumInt();
                // Entries whose file was missing were blanked above and are dropped here; ResData
                // holds an already serialized JSON string, so the outer serialization embeds it as
                // a string value.
                webResResult.ResData = EntityToJsonAPI(lstRetKhtPtypeUrl.Where(d => !string.IsNullOrEmpty(d.PhotoFile)).ToList());
                return EntityToJsonAPI(webResResult);

            }
            catch (Exception ex)
            {
                // Unlike the other methods, ResData is left unset on error, so only ErrMsg
                // describes the failure.
                webResResult.ErrMsg = ex.Message;
                return EntityToJsonAPI(webResResult);
            }
        }
    }
}
