/*
 * Checks whether shelves exist and lists their codes, and finds or creates a share link for a
 * notice code. The two boolean checks look for enabled inventory rows in the Disp_Good virtual
 * warehouse whose product_guid is the guid of the shelf with the given code. GetListvirytual adds
 * a shelveslevel filter to that check. GetDispatchShareUrl first looks up a stored share link and
 * otherwise inserts a new GUID-based one inside a transaction on the same DbContext.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public class TestZT
    {
        /// <summary>
        /// Returns true when at least one enabled inventory row in the Disp_Good virtual warehouse
        /// points at the shelf whose code is ZTCode.
        /// </summary>
        public bool GetList(string ZTCode)
        {
            bool flag = false;

            DataTable dt = new DataTable();

            // The status and warehouse values are written into the SQL text, and only the shelf
            // code is passed as a parameter.
            string sql = "Select #Qty=isnull(Qty,0)  from jxc_inventory_detail where inventory_status = " + (int)Inventory_Status.Enable + " and virtualwarehouse_guid = '" + InterfaceDeclare.Disp_Good + "' and product_guid =(Select guid from jxc_shelves where  [code]=@code)";
            // A null code is sent as an empty string, so it matches only shelves whose code is
            // empty.
            dt = DbHelperSQL.Query(sql, new SqlParameter("@code", ZTCode ?? string.Empty)).Tables[0];
            // Only whether a row exists decides the result, so a row whose Qty is 0 or null still
            // gives true.
            if (dt.Rows.Count > 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 检查库区
        /// </summary>
        /// <param name="ZTCode">储位名称</param>
        /// <returns>存在返回ture 不存在返回false</returns>
        public bool GetListvirytual(string ZTCode,string virtualname)
        {
            bool flag = false;

            DataTable dt = new DataTable();
            // Same check as GetList, except the shelf must also have shelveslevel equal to
            // virtualname.
            string sql = " Select #Qty=isnull(Qty,0) from jxc_inventory_detail where  inventory_status = " + (int)Inventory_Status.Enable + " and virtualwarehouse_guid = '" + InterfaceDeclare.Disp_Good + "' and product_guid =(Select guid from jxc_shelves where [code]=@code and [shelveslevel]=@virtualname)";

            dt = DbHelperSQL.Query(sql, new SqlParameter("@code", ZTCode ?? string.Empty), new SqlParameter("@virtualname", virtualname ?? string.Empty)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Returns the code column of every shelf whose shelveslevel equals virtualname, with null
        /// treated as an empty string.
        /// </summary>
        public DataTable GetListvirtualData(string virtualname)
        {
            DataTable dt = new DataTable();
            var sql = "select code from jxc_shelves where [shelveslevel]=@virtualname";
            dt = DbHelperSQL.Query(sql, new SqlParameter("@virtualname", virtualname ?? string.Empty)).Tables[0];
            return dt;
        }


        /// <summary>
        /// Returns the code of every shelf, with no filter.
        /// </summary>
        public DataTable GetListData()
        {
            DataTable dt = new DataTable();
            var sql = $"select code from jxc_shelves";
            dt = DbHelperSQL.Query(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// Returns the share link stored for the notice code, appKey and appSecret, and creates and
        /// stores a new one when none is found.
        /// </summary>
        public string GetDispatchShareUrl(Model.JsonClass.GetDispatchShareUrlObject model)
        {
            string result = string.Empty;
            var sql = string.Format("select shareurl from rtb_shareurl where materialcode = @queryNoticeCode and appkey = @appKey and appsecret = @appSecret");
            using (var db = DbContext.Create(DataBaseID.DataBase))
            {
                // The anonymous object's member names match the @queryNoticeCode, @appKey and
                // @appSecret placeholders, and the match uses only these three values.
                result = db.ExecuteSingle<string>(string.Empty, sql, new { model.queryNoticeCode, model.appKey, model.appSecret }, null, null, CommandType.Text);
                if (string.IsNullOrEmpty(result))
                {
                    try
                    {
                        // 检查原始分享链接数据是否存在，存在则使用，不存在则创建
                        result = Guid.NewGuid().ToString();

                        // ctime keeps milliseconds while utime does not, and expiretime is set
                        // seven days after the current time.
                        var taskmodel = new
                        {
                            ctime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                            materialcode = model.queryNoticeCode,
                            querydate = model.queryDateS,
                            appkey = model.appKey,
                            appsecret = model.appSecret,
                            utime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            expiretime = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss"),
                            shareurl = result
                        };

                        string sqlInsert = string.Format("insert into rtb_shareurl (ctime,materialcode,querydate,appkey,appsecret,utime,expiretime,shareurl) values (@ctime,@materialcode,@querydate,@appkey,@appsecret,@utime,@expiretime,@shareurl)");
                        db.BeginTransaction();
                        int resultNum = db.ExecuteNonQuery(sqlInsert, taskmodel, db.CurrentTransaction, null, null);
                        // If the insert reports no affected rows, the method returns an empty
                        // string, but the transaction is still committed.
                        if (resultNum <= 0)
                            result = string.Empty;
                        db.Commit();
                    }
                    catch (Exception)
                    {
                        // The transaction is rolled back only if one is open, and the exception is
                        // then rethrown to the caller.
                        if (db.IsInTransaction)
                        {
                            db.Rollback();
                        }
                        throw;
                    }
                }
            }
            return result;
        }
    }
}
