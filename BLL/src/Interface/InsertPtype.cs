/*
 * Exposes two goods-related operations. Each gets a handler from BasePhoneInterceClass using the
 * request's configcode, calls it, and passes the outcome to GetHashObject. The insert checks the
 * version first and runs the handler's insert. On success it sends two follow-up calls keyed by
 * BTypeRequestID. The update forwards the model and reports success unless the handler throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DBUtility;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    public class InsertPtype : BaseInterfaceBLL
    {
        /// <summary>
        /// 货品添加
        /// </summary>
        /// <param name="Model">需要添加的货品信息</param>
        /// <returns></returns>
        public HashObject InsertPTypeInfo(PTypeRootObject Model)
        {
            var myBase = BasePhoneInterceClass(Model.configcode);
            //返回值
            string result = RALMEVEL.CONFIG.Pub.CONST_FAILED;

            string msg = string.Empty;
            string errMsg = string.Empty;

            List<object> arg = new List<object> { };
            // Holds the fourth element of the handler's reply, a JSON text that is parsed into
            // alert and also returned as the data part of the response.
            object DbName = "";
            try
            {
                string v_msg = myBase.CheckVersion(Model);
                // The insert only runs when CheckVersion returns CONST_FAILED; any other returned
                // text is reported as a version failure and passed back as errMsg.
                if (v_msg.Equals(RALMEVEL.CONFIG.Pub.CONST_FAILED))
                {
                    #region 调用接口

                    Dictionary<string, object> alert = new Dictionary<string, object> { };

                    // The reply list is read by position: 0 is result, 1 is msg, 2 is errMsg and 3
                    // is the JSON data; a shorter list throws here and ends in the catch.
                    arg = myBase.InsertPtype(Model);
                    result = arg[0].ToString();
                    msg = arg[1].ToString();
                    errMsg = arg[2].ToString();
                    DbName = arg[3];
                    alert = global::Model.TypeHelper.JsonToObject<Dictionary<string, object>>(DbName);

                    #endregion 调用接口

                    #region 秤

                    if (result == RALMEVEL.CONFIG.Pub.CONST_SUCCEED)
                    {
                        bool isSend = myBase.SendPtypeRequest(Model.BTypeRequestID, RALMEVEL.CONFIG.Pub.CONST_FAILED);
                        // alert must contain the CONST_INPUT_MAKENAPPER key, otherwise this lookup
                        // throws and control moves to the catch.
                        bool isscales = myBase.InsertPTypeImg(Model.BTypeRequestID, "1", Model.WorkBenchID, Model.SerialNumber, alert[DALPTypeAlert.CONST_INPUT_MAKENAPPER].ToString());
                    }

                    #endregion 秤
                }
                else
                {
                    msg = "接口版本验证失败";
                    errMsg = v_msg;
                }
            }
            catch (Exception ex)
            {
                // Only msg and errMsg are replaced here; result keeps whatever value it had when
                // the exception was raised, for example a value already read from the reply.
                msg = "执行保存操作失败";
                errMsg = "货品添加接口 " + ex.Message;
            }


            return GetHashObject(GetHashTable(), result, msg, errMsg, DbName);
        }

        /// <summary>
        /// 货品信息修改
        /// </summary>
        /// <param name="Model">需要修改的货品信息</param>
        /// <returns></returns>
        public HashObject UpdatePTypeInfo(PTypeRootObject Model)
        {
            var myBase = BasePhoneInterceClass(Model.configcode);
            //返回值
            string result = RALMEVEL.CONFIG.Pub.CONST_FAILED;

            string msg = string.Empty, errMsg = string.Empty;
            string pTypeID = "货品修改接口 ";

            try
            {
                // result is set before the call, so a throw from UpdatePtype is the only way this
                // method reports failure; the catch sets it back to CONST_FAILED.
                result = RALMEVEL.CONFIG.Pub.CONST_SUCCEED;
                msg = "执行添加操作成功，请在流水监控查看是否提交成功";
                pTypeID = myBase.UpdatePtype(Model);
            }
            catch (Exception ex)
            {
                msg = "执行保存操作失败";
                errMsg = "执行修改操作失败";
                result = RALMEVEL.CONFIG.Pub.CONST_FAILED;
                // pTypeID starts as a fixed label, so the exception message is appended after it;
                // on success it holds the handler's return value instead.
                pTypeID = pTypeID + ex.Message;
            }

            return GetHashObject(GetHashTable(), result, msg, errMsg, pTypeID);
        }
    }
}
