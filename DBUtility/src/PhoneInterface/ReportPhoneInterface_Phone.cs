/*
 * Builds SQL text for a phone-facing report interface and runs it against a database picked per
 * request by name through DbHelperFactory. The two sign-in methods first pick a day expression
 * based on the terminal id, then fill it into resource query templates together with the user id
 * and SXDate. The customer GPS method lists customer ids that have coordinates. UpdateOldBtype
 * either hands a configuration dataset to a stored-procedure runner, or inserts a configuration
 * row and updates CM_Btype. Preprice maps a discount string to a price column name.
 */
using System.IO;
using System.Text;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using log4net;
using Holders;

namespace DBUtility.PhoneInterface
{
    using Model;
    using JsonClass = Model.JsonClass;


    /// <summary>
    /// 手机接口
    /// </summary>
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        #region 获得用户HasSign签到签退数据列表
        /// <summary>
        /// 获得用户HasSign签到签退数据列表
        /// </summary>
        /// <param name="model">传入参数集合</param>
        /// <returns>用户HasSign签到签退数据列表</returns>
        public override DataTable GetUserSignDataUserList(JsonClass.GetUserSignDataUserListObject model)
        {
            // time is substituted as placeholder {0} in the final query; terminal 114708 gets a
            // fixed datediff day count up to today, and other terminals get an expression built
            // around their terminal id.
            string time = "";
            if (model.TerminalID == "114708")   
            {
                time = "datediff(day, '2011-01-01', getdate())";
            }
            else
            {
                time = StringResources.GetString(4987238) + model.TerminalID + StringResources.GetString(18361);
            }

            // Whether this check query, formatted with the user id, returns any rows decides how
            // widely the where clause is scoped.
            string checkSql = string.Format(StringResources.GetString(4987259), model.UserId);
            string where = "";
            PublicClassInfo pub = new PublicClassInfo();
            DataTable dt = DbHelperFactory.Create().GetHelper(model.DBName).Query(checkSql).Tables[0];
            // The cases are tried in order: a hit from the check query wins over admin status, and
            // only users matching neither get the last single-user clause.
            if (dt.Rows.Count > 0)
            {
                where = string.Format(StringResources.GetString(6314027) + model.UserId + StringResources.GetString(4987879) + model.UserId + StringResources.GetString(4988341));
            }
            else if (pub.IsAdminUser(model.DBName, model.UserId))
            {
                where = string.Format(StringResources.GetString(4988436));
            }
            else
            {
                where = string.Format(StringResources.GetString(4988529), model.UserId);
            }

            // The where text is joined into the format string before Format runs, so any {0} or
            // {1} inside it is also replaced, by time and SXDate.
            string sql = string.Format(StringResources.GetString(6314505) + where + StringResources.GetString(6314801), time, model.SXDate);
            return DbHelperFactory.Create().GetHelper(model.DBName).Query_DataTable(sql);
        }
        #endregion

        #region  单个用户客户端签到数据
        /// <summary>
        /// 单个用户客户端签到数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="SignCounts">签到次数</param>
        /// <returns></returns>
        public override DataTable GetOneUserSignData(JsonClass.GetOneUserSignDataObject model, ref string SignCounts)
        {
            // Same terminal rule as in GetUserSignDataUserList, but the non-special expression
            // comes from a different resource string.
            string timewhere = "";
            if (model.TerminalID == "114708")
            {
                timewhere = "datediff(day, '2011-01-01', getdate())";
            }
            else
            {
                timewhere = StringResources.GetString(4990069) + model.TerminalID + StringResources.GetString(18361);
            }

            // Both queries get the same three arguments: user id as {0}, time expression as {1}
            // and SXDate as {2}. The scalar one fills SignCounts before the row query runs.
            string sql = string.Format(StringResources.GetString(4990110), model.UserId, timewhere, model.SXDate);
            // The scalar result reaches the caller as text through the ref parameter, not as a
            // number.
            SignCounts = DbHelperFactory.Create().GetHelper(model.DBName).GetSingle(sql).ToString();
            sql = string.Format(StringResources.GetString(4990508), model.UserId, timewhere, model.SXDate);
            return DbHelperFactory.Create().GetHelper(model.DBName).Query_DataTable(sql);
        }
        #endregion 

        /// <summary>
        /// 获得业务员所有有经纬度客户的经纬度范围
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetAllCustomerGps(Model.JsonClass.PubInterModel model)
        {
            string strWhere = "";
            // CreateSql gets the creator prefix and a suffix that keeps only rows whose latitude
            // and longitude are both non-zero; isnull turns null into 0, so rows with null
            // coordinates are left out too.
            strWhere = ConvertJson.ContactWhereString(strWhere, CreateSql(model.DBName, "Creator='", " and isnull(latitude,0)<>0 and isnull(longitude,0)<>0", model.UserId));
            // BtypeID is returned under the alias mbid, and a resource string is appended after
            // the built filter.
            string sql = string.Format("select BtypeID as mbid  from CM_Btype where " + strWhere + StringResources.GetString(6315895));
            return DbHelperFactory.Create().GetHelper(model.DBName).Query_DataTable(sql);
        }

        /// <summary>
        /// 保存用户移动的GPS锚点
        /// </summary>
        /// <param name="cus"></param>
        /// <returns></returns>
        public override bool UpdateOldBtype(Model.BelratorUpdateCustomerObject cus)
        {
            // pkdata is text built from the customer object. The column list colid is taken from
            // it and used to read the configuration table.
            string pkdata = ConvertJson.GetJsonMdataString(cus);
            string colid = ConvertJson.GetJsonColidString(pkdata);
            DataTable dc = dal.GetDataTable("select " + colid + " from " + ConvertJson.GetTableString(PubConstant.PhoneConfigurationString), "");
            string stpModel = "";
            // A match in the configuration table adds a JSON fragment built from the returned rows
            // to pkdata. That fragment reuses operator id 867055, the same id the SQL batches
            // below declare.
            if (dc.Rows.Count > 0)
            {
                stpModel += ConvertJson.ToJsonByTable("taSelectUserExtendInfo", "dbSelectAUserExtendInfo", "CM", "0", "867055", "0", "", dc);
                pkdata = ConvertJson.ContactWhereString(pkdata, stpModel);
            }

            // The SET clause always stamps modifier and modifydate through @_OperatorID and
            // @_WorkDate, which are declared in the batch below. Each optional field is added only
            // when it is not an empty string. Numeric-style fields go in unquoted and text fields
            // in single quotes. For example, FYJHDate "5" with Channel "A" adds
            // ",FYJHDate=5,Channel='A'".
            string stp = ConvertJson.GetSetString(cus) + ",modifier=@_OperatorID,modifydate=@_WorkDate";
            if (cus.FYJHDate != "")
            {
                stp += ",FYJHDate=" + cus.FYJHDate + "";
            }
            if (cus.Atype3 != "")
            {
                stp += ",Atype3=" + cus.Atype3 + "";
            }
            if (cus.CSingleRate != "")
            {
                stp += ",CSingleRate=" + cus.CSingleRate + "";
            }
            if (cus.Contactperson != "")
            {
                stp += ",Contactperson='" + cus.Contactperson + "'";
            }
            if (cus.Channel != "")
            {
                stp += ",Channel='" + cus.Channel + "'";
            }
            if (cus.CShipper != "")
            {
                stp += ",CShipper='" + cus.CShipper + "'";
            }
            if (cus.BusinessDeleve != "")
            {
                stp += ",BusinessDeleve=" + cus.BusinessDeleve + "";
            }
            if (cus.depoConsg != "")
            {
                stp += ",depoConsg=" + cus.depoConsg + "";
            }
            if (cus.chaBcInvc != "")
            {
                stp += ",chaBcInvc=" + cus.chaBcInvc + "";
            }
            if (cus.chaBcRject != "")
            {
                stp += ",chaBcRject=" + cus.chaBcRject + "";
            }
            if (cus.priceBorW != "")
            {
                stp += ",priceBorW=" + cus.priceBorW + "";
            }
            if (cus.recvOrder != "")
            {
                stp += ",recvOrder=" + cus.recvOrder + "";
            }
            if (cus.salesStatus != "")
            {
                stp += ",salesStatus=" + cus.salesStatus + "";
            }
            string sql = "";
            // The same row-count test as above picks the branch, so a configuration hit goes the
            // stored-procedure route and the CM_Btype update below runs only when no row was
            // found.
            if (dc.Rows.Count > 0)
            {
                // The two extra columns are filled only in the first row, whatever the number of
                // rows.
                dc.Columns.Add("mUserID");
                dc.Columns.Add("mModifyDate");
                dc.Rows[0]["mUserID"] = cus.UserId;
                dc.Rows[0]["mModifyDate"] = cus.mModifyDate;
                DataSet ds = new DataSet();
                ds.Tables.Add(dc);
                // The dataset is passed under the name "ds", with the connection string read from
                // the "JsonDatabase" entry of the phone configuration.
                bool reString = ConvertJson.RunProcDataReString(base.GetCmJsonForUpdate(pkdata), dal.LieToConnectString(PubConstant.PhoneConfigurationString, "JsonDatabase"), ds, "ds");
            }
            else
            {
                // Each batch string declares its own @_ variables so that it stands alone when
                // executed.
                sql = "declare @_WorkDate datetime=GETDATE()," + "@_ComID int=0,@_BranchNo int=0,@_OperatorID int=867055,@_OperDate datetime=GETDATE();";
                // The insert writes the configuration row first, and the CM_Btype update follows
                // as a second call, matching rows by the colid values.
                sql += "insert into " + ConvertJson.GetTableString(PubConstant.PhoneConfigurationString) + "(" + ConvertJson.GetListColidString(colid) + ") select " + ConvertJson.GetListValueString(colid) + "";
                dal.dbExecuteSqlForMD(sql);

                sql = "declare @_WorkDate datetime=GETDATE()," + "@_ComID int=0,@_BranchNo int=0,@_OperatorID int=867055,@_OperDate datetime=GETDATE();update CM_Btype set " + stp + " where " + ConvertJson.GetColidValueString(colid);
                dal.dbExecuteSqlForMD(sql);
            }
            
            // This is the only return, so the result is true in both branches; failures can only
            // show up as exceptions from the calls above.
            return true;
        }

        /// <summary>
        /// Only type "kl" is mapped, using exact string equality on value: ("kl","0.85") gives
        /// "FvPrice3", while "0.90" or any other type gives "".
        /// </summary>
        public string Preprice(string type, string value)
        {
            string st = "";
            if (type == "kl")
            {
                if (value == "0.9")
                {
                    st = "FvPrice";
                }
                else if (value == "0.95")
                {
                    st = "FvPrice5";
                }
                else if (value == "0.85")
                {
                    st = "FvPrice3";
                }
                else if (value == "0.88")
                {
                    st = "FvPrice1";
                }
                else if (value == "0.78")
                {
                    st = "FvPrice7";
                }
                else if (value == "0.55")
                {
                    st = "FvPrice0";
                }
                else if (value == "0.86")
                {
                    st = "FvPrice6";
                }
                else if (value == "0.98")
                {
                    st = "FvPrice8";
                }
                else if (value == "0.5")
                {
                    st = "FvPrice9";
                }
                else if (value == "0.92")
                {
                    st = "FvPrice10";
                }
                else if (value == "0.82")
                {
                    st = "FvPrice20";
                }
                else if (value == "0.94")
                {
                    st = "FvPrice30";
                }
                else if (value == "0.52")
                {
                    st = "FvPrice40";
                }
                else if (value == "0.64")
                {
                    st = "FvPrice50";
                }
                else if (value == "0.66")
                {
                    st = "FvPrice60";
                }
                else if (value == "0.58")
                {
                    st = "FvPrice70";
                }
                else if (value == "0.68")
                {
                    st = "FvPrice80";
                }
                else
                {
                    // Values missing from the table fall back to an empty column name, the same as
                    // a non-"kl" type.
                    st = "";
                }
            }
            return st;
        }
    }
}
