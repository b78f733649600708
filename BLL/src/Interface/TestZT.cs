/*
 * Exposes ZTCode checks, virtual-name lookups and dispatch share links by delegating to a
 * DBUtility.PhoneInterface.TestZT instance. The bool and DataTable methods return the DAL result
 * directly, GetListData converting it through ToDataTable, while GetDispatchShareUrl wraps the
 * link in a HashObject response and turns an empty link or any exception into an error result.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    /// <summary>
    /// 物流接口对象BLL
    /// (注：公共的MODEL没用泛型抽象，而是常用的单个，或少数的判定和处理没有做，直接返回DataTable，页面自己处理，如果是多个模块共使用方法则在页面上做数据行取舍处理）
    /// </summary>
    public class TestZT : BaseInterfaceBLL
    {
        /// <summary>
        /// One DAL instance per TestZT object, shared by every method below.
        /// </summary>
        private readonly DBUtility.PhoneInterface.TestZT dal = new DBUtility.PhoneInterface.TestZT();

        public TestZT()
        { }

        #region  ExtensionMethod

        /// <summary>
        /// 真实的和两个虚拟的类型id
        /// </summary>
        public bool GetList(string ZTCode)
        {
            return dal.GetList(ZTCode);

        }

        public bool GetListvirytual(string ZTCode, string name)
        {
            return dal.GetListvirytual(ZTCode, name);
        }

        public DataTable GetListvirtualData(string virtualname)
        {
            return dal.GetListvirtualData(virtualname);
        }

        public DataTable GetListData()
        {
            DataTable dss = new DataTable();
            dss = dal.GetListData().ToDataTable();
            return dss;
        }

        #region 派车单分享
        /// <summary>
        /// 派车单分享链接生成
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetDispatchShareUrl(GetDispatchShareUrlObject model)
        {
            try
            {
                string url = dal.GetDispatchShareUrl(model);
                HashObject ho = GetRequestOkHashBase();
                // A null or empty link yields an Error result asking for the module type, and no
                // Url property is set.
                if (string.IsNullOrEmpty(url))
                {
                    return GetHashObject(GetRequestOkHashBase(), ResultCode.Error, "请传入模块类型！");
                }
                // The link is stored on ho, which then becomes the data object of a second base
                // hash, so the Url ends up nested inside the response data.
                ho.SetPropertyValue("Url", url);
                return GetHashObject(GetRequestOkHashBase(), ResultCode.Success, "", "", ho);
            }
            catch
            {
                // Any exception from the DAL or the hash building becomes an Error with a fixed
                // message; the exception details are not returned.
                return GetHashObject(GetRequestOkHashBase(), ResultCode.Error,"生成分享地址错误！");
            }
        }
        #endregion

        #endregion
    }
}
