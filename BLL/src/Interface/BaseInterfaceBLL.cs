/*
 * Helpers for a phone-facing business layer. AddColumns pads a DataTable with extra string columns
 * from a per-method list. BaseInterfaceBLL cuts DataTables or lists of dictionaries into
 * zero-based pages, and its two wrapper methods pick an edition-specific database interface
 * through PhoneInterFactory and wrap the outcome with PhoneUI.GetInterface, using status "0" on
 * success and "102" otherwise. WebResResult is a small JSON envelope with lower-case property
 * names. The page-size fields are public statics, so changing one affects every later paging call
 * in the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model.JsonClass;
using RALMEVEL.HashObject;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json;
namespace BLL.Interface
{
    internal partial class AddColumns
    {
        /// <summary>
        /// Adds each column listed for methodName that the table lacks, as a string column, and
        /// leaves existing columns alone, so a second call adds nothing. The same table instance is
        /// changed and returned.
        /// </summary>
        public DataTable AddColumn(DataTable dt, string methodName)
        {
            string[] methdoArry = GetMethodPhoneMoreColumns(methodName);
            // No column list for this method means the table comes back unchanged.
            if (methdoArry == null)
            {
                return dt;
            }
            for (int i = 0; i < methdoArry.Length; i++)
            {
                var methdo = methdoArry[i];
                if (dt.Columns.Contains(methdo) == false)
                {
                    DataColumn dc = new DataColumn(methdo, typeof(string));
                    // Is_Fee_Item defaults to the text "False" rather than an empty string, so
                    // rows that never set it read as a boolean-like value.
                    if (methdo == "Is_Fee_Item")
                    {
                        dc.DefaultValue = "False";
                    }
                    else
                    {
                        dc.DefaultValue = "";
                    }
                    dt.Columns.Add(dc);
                }
            }
            return dt;
        }
    }
    /// <summary>
    /// BLL基类
    /// </summary>
    public partial class BaseInterfaceBLL
    {
        /// <summary>
        /// 新的每页记录最大数
        /// </summary>
        public static int NewPageSize = 20;
        /// <summary>
        /// 专用的每页记录最大数
        /// </summary>
        public static int NewPageSizeZENMEFEN = 1000;
        /// <summary>
        /// 旧的每页记录最大数（旧版本为108 ,适用2015.11之前的手机应用）
        /// </summary>
        public static int OldPageSize = 108;

        #region 分页检索
        /// <summary>
        /// 分页检索
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="page">0开始</param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public DataTable GetPageTable(DataTable dt, int page, int pageSize)
        {
            // Turns the zero-based page into a start row: page 3 with pageSize 10 starts at row
            // 30.
            return GetPageTables(dt, page * pageSize, pageSize);
        }
        /// <summary>
        ///  分页检索（新配置）
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="page">0开始</param>
        /// <returns></returns>
        public DataTable GetPageTable(DataTable dt, int page)
        {
            // Uses NewPageSize (20): page 2 covers rows 40 to 59.
            return GetPageTables(dt, page * NewPageSize, NewPageSize);
        }
        /// <summary>
        /// 分页检索（专用页容量）
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public DataTable GetPageTableZENMEFEN(DataTable dt, int page)
        {
            // Same as above but with NewPageSizeZENMEFEN (1000), so page 1 starts at row 1000.
            return GetPageTables(dt, page * NewPageSizeZENMEFEN, NewPageSizeZENMEFEN);
        }
        /// <summary>
        /// 分页检索
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="beginSize">开始分页</param>
        /// <param name="pageSize">页容量</param>
        /// <returns></returns>
        private DataTable GetPageTables(DataTable dt, int beginSize, int pageSize)
        {
            // Clone copies only the schema, giving an empty table with the same columns to receive
            // the page's rows.
            DataTable ndt = dt.Clone();
            // A negative start is clamped to 0. A start past the last row makes end smaller than
            // beginSize, so the loop runs zero times and an empty table is returned. Example: with
            // 45 rows, start 40 and size 20, end is 60, clamped to 45, and rows 40 to 44 are
            // copied.
            beginSize = beginSize < 0 ? 0 : beginSize;
            int end = beginSize + pageSize;
            end = end > dt.Rows.Count ? dt.Rows.Count : end;
            ///开始装载数据
            for (int i = beginSize; i < end; i++)
            {
                // ImportRow copies the row and its values into ndt, leaving the source table
                // unchanged.
                ndt.ImportRow(dt.Rows[i]);
            }
            return ndt;
        }

        /// <summary>
        /// 分页检索
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="page">0开始</param>
        /// <returns></returns>
        public List<Dictionary<string, Object>> GetPageTable(List<Dictionary<string, Object>> dt, int page)
        {
            return GetPageTables(dt, page * NewPageSize, NewPageSize);
        }
        /// <summary>
        /// 分页检索
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="beginSize">开始分页</param>
        /// <param name="pageSize">页容量</param>
        /// <returns></returns>
        private List<Dictionary<string, Object>> GetPageTables(List<Dictionary<string, Object>> dt, int beginSize, int pageSize)
        {
            List<Dictionary<string, Object>> ndt = new List<Dictionary<string, Object>>();
            // A start at or past the end returns an empty list early. A negative start passes this
            // check and is clamped just below.
            if (dt.Count <= beginSize)
            {
                return ndt;
            }
            beginSize = beginSize < 0 ? 0 : beginSize;
            int end = beginSize + pageSize;
            end = end > dt.Count ? dt.Count : end;
            ///开始装载数据
            for (int i = beginSize; i < end; i++)
            {
                // The same dictionary objects are added, so the page shares its entries with the
                // source list.
                ndt.Add(dt[i]);
            }
            return ndt;
        }
        #endregion

        #region 销售单低于成本价密码错误记录
        /// <summary>
        /// 销售单低于成本价密码错误记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject SaleBillBelowMinSalePriceOfPassword(Model.JsonClass.SaleBillBelowMinSalePriceOfPasswordModel model)
        {
            // EditionName decides which database interface implementation handles the call.
            DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.EditionName);
            bool isT = bll.SaleBillBelowMinSalePriceOfPassword(model);
            // A true result maps to status "0" and false maps to "102", with no message or payload
            // either way.
            if (isT)
            {
                return PhoneUI.GetInterface("", "0", "", "", "");
            }
            else
            {
                return PhoneUI.GetInterface("", "102", "", "", "");
            }
        }
        #endregion
        #region 派送单表体明细:获取派送单表体明细
        /// <summary>
        /// 获取派送单表体明细
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchBillBodyDetail(Model.JsonClass.GetDispatchBillCourse model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.EditionName);
            // The detail from the edition-specific interface becomes the payload unchanged, always
            // with status "0".
            return PhoneUI.GetInterface("", "0", "", "", bll.GetDispatchBillBodyDetail(model));
        }
        #endregion
        public partial class WebResResult
        {
            /// <summary>
            /// The defaults give error code 0, an empty object and an empty error string, so none
            /// of the three properties starts out null.
            /// </summary>
            public WebResResult()
            {
                ErrorCode = 0;
                Data = new object();
                Error = "";
            }
            /// <summary>
            /// 错误代码
            /// </summary>
            [JsonProperty("errorcode")]
            public int ErrorCode { get; set; }
            /// <summary>
            /// 数据
            /// </summary>
            [JsonProperty("data")]
            public object Data { get; set; }
            /// <summary>
            /// 错误描述
            /// </summary>
            [JsonProperty("error")]
            public string Error { get; set; }
        }
    }
}
