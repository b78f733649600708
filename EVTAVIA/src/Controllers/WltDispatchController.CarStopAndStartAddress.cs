/*
 * Handles dispatch cars and dispatch start addresses. It marks a car as stopped or leaving and
 * deletes car records. It also lists, inserts, updates and deletes start addresses. Each action
 * formats a SQL template from StringResources with values passed through EscapeSqlValue, runs the
 * SQL through DbContext or DbHelperSQL, and records a numeric code and message on a result object
 * before serializing it with Json.NET. The two car actions share one shape: they open a DbContext,
 * use an inner try/finally to close it on every exit from the inner block, and use an outer catch
 * that turns an exception into code plus exception text.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Model;
using BLL;
using System.Web.Security;
using DBUtility;
using Singletons;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 派车相关控制器
    /// </summary>
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// 机械车仓库管理员确认车辆暂时存料或离开
        /// </summary>
        /// <param name="carID">车辆ID</param>
        /// <param name="isStop">暂时存料为1,离开为0</param>
        /// <returns>是否修改成功</returns>
        public string IsStopDispatchCarInfo(string carID, string isStop)
        {
            #region 局部变量
            //返回前端信息
            string resInfo = "";
            //返回封装类
            WebResResult res = new WebResResult();
            //数据库连接变量
            DbContext dbContext = null;
            //sql
            string pSql;
            //执行返回值
            int procReturn;
            //录入时间
            DateTime tempTime;
            #endregion

            // The outer catch also covers a failing DbContext constructor. In that case the inner
            // try is never entered and no close is attempted.
            try
            {
                //初始化
                dbContext = new DbContext(Public.GetDbConStrW(), Public.GetDbProviderName(this));
                // The finally runs before control reaches the outer catch or the caller. This
                // closes the connection both after the return below and when a query throws.
                try
                {
                    //判断传递参数
                    if (!string.IsNullOrEmpty(carID))
                    {
                        //拼接SQL
                        pSql = string.Format(StringResources.GetErrorMessage(348601), EscapeSqlValue(carID));
                        //查询派车信息
                        DataSet innerDs = dbContext.ExecuteDataSet(pSql, null, null, null, CommandType.Text);
                        //判断查询结果
                        if ((int)innerDs.Tables[0].Rows[0][0] > 0)
                        {
                            // A positive value in the first cell of the first table stops the
                            // update. The (int) cast unboxes that cell, so it must be a boxed
                            // Int32; any other type, or an empty table, throws into the outer
                            // catch.
                            General.JoinRes(res, 171);
                            resInfo = StringResources.GetErrorMessage(349077);
                        }
                        else
                        {
                            // One timestamp is taken and formatted with a format string from
                            // StringResources before it goes into the update template.
                            tempTime = DateTime.Now;
                            //拼接sql
                            pSql = string.Format(StringResources.GetErrorMessage(349102), EscapeSqlValue(carID), EscapeSqlValue(isStop),
                                tempTime.ToString(StringResources.GetErrorMessage(70919)));
                            //执行sql
                            procReturn = dbContext.ExecSqlNonQuery(pSql);
                            //判断执行是否成功
                            if (procReturn < 1)
                            {
                                // Fewer than one affected row is reported as failure, code 174.
                                // The update can report zero rows without throwing.
                                General.JoinRes(res, 174);
                                resInfo = StringResources.GetErrorMessage(349693);
                            }
                            else
                            {
                                General.JoinRes(res, 175);
                                resInfo = StringResources.GetErrorMessage(349682);
                            }
                        }
                    }
                    else
                    {
                        // 异常情况
                        General.JoinRes(res, 170);
                        // A null or empty carID skips all SQL, but the connection was already
                        // opened above and is still closed by the finally.
                        resInfo = StringResources.GetErrorMessage(349704);
                    }
                    //返回前端信息
                    General.JoinRes(res, resInfo);
                    // res receives the numeric code chosen above and then the message text, both
                    // through JoinRes, before serialization.
                    return JsonConvert.SerializeObject(res);
                }
                finally
                {
                    if (dbContext != null)
                    {
                        dbContext.CloseConnection();
                    }
                }
            }
            catch (Exception e)
            {
                General.JoinRes(res, 172);
                // e.ToString() includes the exception type and stack trace, not only the message.
                General.JoinRes(res, e.ToString());
                return JsonConvert.SerializeObject(res);
            }
        }

        #region 派车信息管理
        /// <summary>
        /// 删除派车信息
        /// </summary>
        /// <param name="carID">车辆ID</param>
        /// <returns>是否删除成功</returns>
        public string DeleteDispatchCarInfo(string carID)
        {
            #region 局部变量
            //返回前端信息
            string resInfo = "";
            //返回封装类
            WebResResult res = new WebResResult();
            //数据库连接变量
            DbContext dbContext = null;
            //sql
            string pSql;
            //录入时间
            DateTime tempTime;
            //执行返回值
            int procReturn;
            #endregion

            try
            {
                //初始化
                dbContext = new DbContext(Public.GetDbConStrW(), Public.GetDbProviderName(this));
                try
                {
                    //判断传递参数
                    if (!string.IsNullOrEmpty(carID))
                    {
                        // The delete template receives both the car ID and the current time,
                        // formatted the same way as in the stop action.
                        tempTime = DateTime.Now;
                        //拼接sql
                        pSql = string.Format(StringResources.GetErrorMessage(349731), EscapeSqlValue(carID),
                            tempTime.ToString(StringResources.GetErrorMessage(70919)));
                        //执行sql
                        procReturn = dbContext.ExecSqlNonQuery(pSql);
                        //判断执行是否成功
                        if (procReturn < 1)
                        {
                            // As in the stop action, zero affected rows means failure, here code
                            // 178.
                            General.JoinRes(res, 178);
                            resInfo = StringResources.GetErrorMessage(293968);
                        }
                        else
                        {
                            General.JoinRes(res, 179);
                            resInfo = StringResources.GetErrorMessage(293957);
                        }
                    }
                    else
                    {
                        // 异常情况
                        General.JoinRes(res, 176);
                        // This is the same message resource that the stop action uses for a
                        // missing car ID.
                        resInfo = StringResources.GetErrorMessage(349704);
                    }
                    //返回前端信息
                    General.JoinRes(res, resInfo);
                    return JsonConvert.SerializeObject(res);
                }
                finally
                {
                    if (dbContext != null)
                    {
                        dbContext.CloseConnection();
                    }
                }
            }
            catch (Exception e)
            {
                General.JoinRes(res, 177);
                General.JoinRes(res, e.ToString());
                return JsonConvert.SerializeObject(res);
            }
        }

        /// <summary>
        /// 得到派出地点
        /// </summary>
        /// <returns>派出地点</returns>
        public string GetDispatchStartAddress()
        {
            // Takes no parameters and has no try/catch, so a database error goes to the caller.
            // Json.NET serializes the DataTable as an array of row objects.
            string sql = StringResources.GetErrorMessage(350285);
            //查询出的数据
            DataTable dt = new DbHelperSQL(Public.GetDbConStrRW(), Public.GetDbProviderName(this))
                .ExecuteDataSet(sql).Tables[0];

            return JsonConvert.SerializeObject(dt);
        }

        /// <summary>
        /// 更改派出地址
        /// </summary>
        /// <param name="sysID">系统id</param>
        /// <param name="addressName">地点名称</param>
        /// <param name="address">地址</param>
        /// <param name="longitude">地址经度</param>
        /// <param name="latitude">地址纬度</param>
        /// <returns>是否修改成功</returns>
        public string InsertOrAlterDispatchStartAddress(string sysID, string addressName, string address, string longitude, string latitude)
        {
            //返回前端信息
            string resInfo = "";
            //修改时排除自身的条件
            string sysIDCondition;

            //返回封装类
            ResponseData res = new ResponseData();
            // sql is declared outside the try but is set only in the insert or update branch.
            string sql = "";
            try
            {
                DbHelperSQL dbHelperSQL = new DbHelperSQL(Public.GetDbConStrRW(),
                    Public.GetDbProviderName(this));

                //查询是否已经存在
                string existSql = StringResources.GetErrorMessage(350703) +
                    (addressName == null ? "" : addressName.Replace("'", "''")) + StringResources.GetErrorMessage(350869);

                //有id为修改，无id为插入
                if (!string.IsNullOrEmpty(sysID))
                {
                    // When updating, this condition is appended to the existence query so the row
                    // being edited is not counted as its own duplicate. For example, saving sysID
                    // 5 under its unchanged name does not trigger code 181.
                    sysIDCondition = StringResources.GetErrorMessage(350906) + EscapeSqlValue(sysID) + StringResources.GetErrorMessage(37785);
                }
                else
                    sysIDCondition = "";

                //判断是否已存在
                if ((int)dbHelperSQL.ExecuteScalar(existSql + sysIDCondition) > 0)
                {
                    // A duplicate name returns at once with code 181, and nothing is inserted or
                    // updated.
                    General.JoinRes(res, 181);
                    res.Message = StringResources.GetErrorMessage(350933);
                    return JsonConvert.SerializeObject(res);
                }

                // The insert branch escapes values inline and turns null into "". string.Format
                // also renders a null argument as empty text, so the SQL is the same as it would
                // be with EscapeSqlValue.
                if (string.IsNullOrEmpty(sysID))
                {
                    //替换sql中的参数
                    sql = string.Format(StringResources.GetErrorMessage(350948),
                        addressName == null ? "" : addressName.Replace("'", "''"), address == null ? "" : address.Replace("'", "''"),
                        longitude == null ? "" : longitude.Replace("'", "''"), latitude == null ? "" : latitude.Replace("'", "''"));

                    //执行插入
                    if (new DbHelperSQL(Public.GetDbConStrRW(), Public.GetDbProviderName(this)).ExecSqlNonQuery(sql) < 1)
                    {
                        General.JoinRes(res, 182);
                        resInfo = StringResources.GetErrorMessage(352695);
                    }
                    else
                    {
                        General.JoinRes(res, 183);
                        resInfo = StringResources.GetErrorMessage(352684);
                    }
                }
                else
                {
                    // sysID is the first format argument here. The insert template receives only
                    // the four address values.
                    sql = string.Format(StringResources.GetErrorMessage(352706), EscapeSqlValue(sysID), EscapeSqlValue(addressName),
                        EscapeSqlValue(address), EscapeSqlValue(longitude), EscapeSqlValue(latitude));
                    //修改
                    if (new DbHelperSQL(Public.GetDbConStrRW(), Public.GetDbProviderName(this)).ExecSqlNonQuery(sql) < 1)
                    {
                        // The update messages reuse the resources of the car stop action's success
                        // and failure branches.
                        General.JoinRes(res, 184);
                        resInfo = StringResources.GetErrorMessage(349693);
                    }
                    else
                    {
                        General.JoinRes(res, 185);
                        resInfo = StringResources.GetErrorMessage(349682);
                    }
                }
                // Unlike the car actions, this path writes the text to res.Message. Only the code
                // goes through JoinRes.
                res.Message = resInfo;
                return JsonConvert.SerializeObject(res);
            }
            catch (Exception e)
            {
                General.JoinRes(res, 186);
                res.Message = e.ToString();
                return JsonConvert.SerializeObject(res);
            }
        }

        /// <summary>
        /// 删除派出地址
        /// </summary>
        /// <param name="sysID">系统id</param>
        /// <returns>是否删除成功</returns>
        public string DeleteDispatchStartAddress(string sysID)
        {
            //返回封装类
            ResponseData res = new ResponseData();
            try
            {
                //替换sql中的参数
                if (!string.IsNullOrEmpty(sysID))
                {
                    string sql = string.Format(StringResources.GetErrorMessage(353334) + EscapeSqlValue(sysID) +
                        StringResources.GetErrorMessage(247661));

                    //执行删除
                    if (new DbHelperSQL(Public.GetDbConStrRW(), Public.GetDbProviderName(this)).ExecSqlNonQuery(sql) > 0)
                    {
                        // When the delete affects no rows, neither a code nor a message is set,
                        // and res is serialized with its defaults.
                        General.JoinRes(res, 187);
                        res.Message = StringResources.GetErrorMessage(293957);
                    }
                }
                else
                {
                    // A null or empty sysID runs no SQL and returns code 188.
                    General.JoinRes(res, 188);
                    res.Message = StringResources.GetErrorMessage(293968);
                }
                return JsonConvert.SerializeObject(res);
            }
            catch (Exception e)
            {
                General.JoinRes(res, 189);
                res.Message = e.ToString();
                return JsonConvert.SerializeObject(res);
            }
        }
        #endregion

        /// <summary>
        /// 转义拼入SQL的值中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSqlValue(string value)
        {
            // Works like EscapeSqlText: null passes through and single quotes are doubled, so
            // "A'B" becomes "A''B".
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
