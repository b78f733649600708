using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;

namespace BLL.Interface
{
    /// <summary>
    /// 物流接口对象BLL
    ///(注：公共的MODEL没用泛型抽象，而是常用的单个，或少数的判定和处理没有做，直接返回DataTable，页面自己处理，如果是多个模块共使用方法则在页面上做数据行取舍处理）
    /// </summary>
    public class TestVersion : BaseInterfaceBLL
    {
        private readonly DBUtility.PhoneInterface.TestVersion dal = new DBUtility.PhoneInterface.TestVersion();
        public TestVersion()
        { }

        #region  ExtensionMethod

        public string GetList(string DbName)
        {
            string j = "";
            DataTable dt = new DataTable();
            dt = dal.GetALLList(DbName).ToDataTable();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each id is added with a leading comma, e.g. ids 4 and 7 give ",4,7".
                j = j + "," + dt.Rows[i]["id"].ToString();
            }
            // The leading comma is removed whenever the string is not empty, so a
            // single short id such as ",5" gives "5"; no rows gives "".
            if (j.Length > 0)
            {
                j = j.Substring(1);
            }
            return j;
        }

        #endregion

    }
}
