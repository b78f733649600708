/*
 * Shared helpers for the phone interface that build and run SQL against a site database chosen by
 * name. Paging of wlt_user builds its ORDER BY from caller input only after that input passes a
 * character check; otherwise it falls back to id descending. Offset and page size are bound as
 * parameters. The dispatch checks each open a DB context per call, run one parameterised query and
 * reduce the result to a flag or a driver ID. Only the delivery car check catches and logs errors;
 * the others let exceptions reach the caller.
 */
using Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dapper;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using System.Web;
using Model.JsonClass;
using System.Data.SQLite;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        public int PageSize = 50;//默认一页显示条数
        /// <summary>
        /// Resolved once per instance from the configured edition number; Enum.GetName gives null
        /// if that number matches no EditionType member.
        /// </summary>
        public string EditionName = Enum.GetName(typeof(EditionType), (EditionType)BasicInfo.AppSetting.EditionType);
        private PublicClassInfo pubcls = new PublicClassInfo();
        public string pricelen = "0.1";//售价，成本价,移动端保留两位小数

        protected BasePhoneInterface()
        {
        }

        /// <summary>
        /// 查找sql字符串中的特殊符号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string Strs(string str)
        {
            // Only strings with a plus after the first character are touched. Each pass unescapes
            // percent sequences and then turns every literal plus into %2B. For example, "a+b"
            // becomes "a%2Bb" after the first pass; the second pass unescapes it back to "a+b" and
            // replaces again, so "a%2Bb" is returned.
            if (str.IndexOf("+") > 0)
            {
                str = Uri.UnescapeDataString(str).Replace("+", "%2B");
                str = Uri.UnescapeDataString(str).Replace("+", "%2B");
            }
            return str;
        }

        //wlt_user默认翻页查询sql
        public DataTable GetWltUser(PBSGetObject Model, int pageIndex, int pageSize)
        {
            StringBuilder sqlStr = new StringBuilder("\r\n            SELECT * \r\n            FROM\r\n            (");

            // Falls back to the fixed id ordering when the helper check returns true or when
            // either value fails IsSafeOrder, so only identifier-shaped text is ever placed into
            // the SQL.
            if (pubcls.SortType(Model.OrderBy, Model.SortType) || !IsSafeOrder(Model.OrderBy, Model.SortType))
            {
                // RowNum here is just a copy of id, not a computed row number.
                sqlStr.Append(@"select * from (SELECT *, id as RowNum from  wlt_user where 1=1 order by id desc");
            }
            else
            {
                /********************查询注释
                SQL类型:select
                功能:根据sql返回datatable数据
                ********************/
                sqlStr.Append(
                    $@"select * from (SELECT *, id as RowNum from  wlt_user where 1=1 order by {Model.OrderBy} {Model.SortType}");
            }
            // pageIndex is bound as the count of rows skipped, not a page number: pageIndex 100
            // with pageSize 50 returns rows 101 to 150 of the sorted set.
            sqlStr.Append(" OFFSET @pageIndex ROWS FETCH NEXT @pageSize ROWS ONLY) a) b");
            Dictionary<string, object> paramObject = new Dictionary<string, object>()
            {
                {"@first", pageIndex == 0},//该语句的意思是  当 pageIndex==0  成立  @first 的值就会为true
                {"@pageIndex", pageIndex},
                {"@pageSize", pageSize}
            };
            // The target database is picked by the model's MdbName.
            DataTable data = DataBaseHelper.Find(UtilityDataHelper.GetLocalConnectString(Model.MdbName), sqlStr.ToString(), paramObject);
            return data;
        }

        /// <summary>
        /// 排序字段和排序方式是否只含合法字符
        /// </summary>
        /// <param name="orderBy"></param>
        /// <param name="sortType"></param>
        /// <returns></returns>
        private static bool IsSafeOrder(string orderBy, string sortType)
        {
            // orderBy must start with a letter or underscore and may hold digits, underscores and
            // dots, so "t.CreateDate" passes but "id desc" fails on its space. sortType may be
            // empty, asc or desc in any letter case.
            return Regex.IsMatch(orderBy ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_\.]*$")
                && Regex.IsMatch(sortType ?? string.Empty, @"^(?i:asc|desc)?$");
        }

        /// <summary>
        /// 判断交班单是否已经结算过
        /// </summary>
        /// <param name="dbName">数据库名称/网点ID</param>
        /// <param name="BillID">单据ID</param>
        /// <param name="BillType">单据类型</param>
        /// <returns></returns>
        public bool IsDispatchBill(string dbName, string BillID, string BillType)
        {
            bool blBackVal = false;
            // Matches when any balance record covers a dispatch detail tied to this bill ID and
            // type. The group by merges repeated RecordIDs, and a single row is enough to return
            // true.
            string str_sql = "select RecordID from wlt_BalanceRecord where RecordID in (select RecordID from WLT_DISPATCHDETAIL where OtherID=@ID and OtherType=@Type) group by RecordID";
            using (var db = DBHelper.GetDbContext(dbName))
            {
                System.Data.DataTable dt = db.ExecuteKeySP<System.Data.DataTable>(str_sql, new { ID = BillID, Type = BillType }, null, commandType: CommandType.Text);
                //dt.Rows.Count>0表示该交班单有结算记录了
                if (dt.Rows.Count > 0)
                {
                    blBackVal = true;
                }
            }
            return blBackVal;
        }

        /// <summary>
        /// 司机车辆是否被使用过
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="CarID"></param>
        /// <returns></returns>
        public bool IsUsedDeliveryCar(string DbName, string CarID)
        {
            // Any query or connection error is logged and reported as false, the same answer as
            // "not used".
            bool blBackVal = false;
            try
            {
                string sql = "select DeliveryCarID from WLT_DISPATCHBILL where DeliveryCarID=@ID";
                using (var db = DBHelper.GetDbContext(DbName))
                {
                    System.Data.DataTable dt = db.ExecuteKeySP<System.Data.DataTable>(sql, new { ID = CarID }, null, commandType: CommandType.Text);
                    //dt.Rows.Count>0表示该车辆已被派车单使用
                    if (dt.Rows.Count > 0)
                    {
                        blBackVal = true;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.DoMDLog("IsUsedDeliveryCar", e.ToString());
            }
            return blBackVal;
        }

        /// <summary>
        /// 查询司机是否已经有交班单了
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillID"></param>
        /// <param name="BillType"></param>
        /// <returns></returns>
        public string IsDispatchUserBill(string DbName, string BillID, string BillType)
        {
            string blBackVal = string.Empty;
            // Orders by CreateDate descending so the newest dispatch bill for this ID and type
            // comes first, and its DriverID is the one read.
            string sql = "select DriverID from WLT_DISPATCHBILL where OtherID=@OtherID and OtherType=@OtherType order by CreateDate desc ";
            using (var db = DBHelper.GetDbContext(DbName))
            {
                blBackVal = db.ExecuteSingle<string>(string.Empty, sql, new { OtherID = BillID, OtherType = BillType }, null, null, commandType: CommandType.Text);
            }
            return blBackVal;
        }
    }
}
