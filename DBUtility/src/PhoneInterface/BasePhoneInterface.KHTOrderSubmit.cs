/*
 * Order-submission operations for the phone API, each working against a database connection chosen
 * per request. One method reads an inventory-check statement selected by edition code into a
 * DataTable. The other methods pass a request model to a stored procedure and translate the result
 * into ResCode and ResMessage: "1"/"Succeed" on success, "-1"/"Failed" otherwise. The cart add and
 * edit paths first run a pre-check through Coommfunc and CheckError, and they stop before the
 * procedure call when it fails. The delete path folds the selected detail ids into one string
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.GZip;


namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 查询库存盘点信息
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public DataTable GetKHTInventoryControlData(string EditionName, string DBName)
        {
            string strsql = "";
            // Edition codes 277256 and 277260 select the base statement. Every other value selects
            // the _1 statement, so the else-if and the else give the same result.
            if (Utils.NullToInt(EditionName, 0) == 277256 || Utils.NullToInt(EditionName, 0) == 277260)
            {
                strsql = StrKey.InventoryControl_KHTAPIData_Sql;
            }
            else if (Utils.NullToInt(EditionName, 0) == 277268 || Utils.NullToInt(EditionName, 0) == 277272)
            {
                strsql = StrKey.InventoryControl_KHTAPIData_Sql_1;
            }
            else
            {
                strsql = StrKey.InventoryControl_KHTAPIData_Sql_1;
            }
            DataTable _dtInvControl = new DataTable();
            // The connection is closed in finally even when the query throws. The exception itself
            // still reaches the caller.
            DbContext db = DbTool.GetInstance(DbConfigTool.BuildDbConfigByID(DBName));
            try
            {
                _dtInvControl = db.GetDb().QueryDataTable(strsql, null);
            }
            finally
            {
                if (db != null) db.Close();
            }
            return _dtInvControl;
        }

        /// <summary>
        /// 提交订单
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public bool KHTSubmitBillGrasp(KHTSubmitBillReqData Model, ref string ResCode, ref string ResMessage)
        {
            // bol is never set to true, so the method returns false on every path. The outcome is
            // carried only by ResCode and ResMessage.
            bool bol = false;

            try
            {
                // The serialized model is the only parameter sent to P_KHTAPI_SubmitBillGrasp.
                SqlParameter[] _paramArray ={
			    new SqlParameter("@Model", Utils.ObjectToStr(Utils.Serialize(Model))),

			};


                if (DbHelperSQL.ExecuteSql(DbTool.DbConnection(Model), "P_KHTAPI_SubmitBillGrasp", _paramArray) > 0)
                {
                    ResCode = "1";
                    ResMessage = "Succeed";
                }
                else
                {
                    ResCode = "-1";
                    ResMessage = "Failed";
                }
            }
            catch (Exception err)
            {
                // Any exception, including one from serialization or from the connection lookup,
                // is logged with its full text and turned into code -1. The message shown to the
                // user asks them to contact the administrator, so nothing is thrown to the caller.
                ResCode = "-1";
                ResMessage = "提交时出现系统错误，请联系管理员！";
                KHTLogHelper.WriteLog("landarix-订单提交异常：" + err.ToString());

            }

            return bol;

        }


        /// <summary>
        /// 提交订单-购物车模式
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public bool KHTSubmitPTypeJoinShoppingCart(KHTSubmitPTypeJoinShoppingCart Model, ref string ResCode, ref string ResMessage)
        {
            DataTable _dt = new DataTable();
            // strSql starts as "-1" and is handed to Coommfunc by reference. CheckError then
            // inspects whatever value it holds afterwards to decide whether the pre-check failed.
            string strSql = "-1";


            //订单提交前的预检查
            Coommfunc(this.EditionName, "KHTSubmitPTypeJoinShoppingCart-SubmitBill", Utils.GetSessionInfo(), Model, DbTool.DbConnection(), ref _dt, ref strSql);
            // A failed pre-check returns before any procedure call, with the same -1/Failed pair
            // as a failed submit.
            if (CheckError(strSql, "-1", false))
            {
                ResCode = "-1";
                ResMessage = "Failed";
                return false;
            }



            string cmdString = "P_KHTAPI_SubmitPTypeJoinShoppingCart";
            // Six positional arguments are passed to GetSQLString, which builds the procedure call
            // from them in index order.
            object[] cmdParams = new object[6];

            cmdParams[0] = Utils.ObjectToStr(Model);
            cmdParams[1] = Utils.ObjectToStr(Model.NTable);
            cmdParams[2] = Utils.ObjectToStr(Model.NFixed);
            cmdParams[3] = Utils.ObjectToStr(Model.SFixed);
            cmdParams[4] = Utils.ObjectToStr(Model.ContractType);

            // An empty or null PackCardCode is sent as "-1" rather than as an empty value; the
            // edit path does the same.
            cmdParams[5] = string.IsNullOrEmpty(Model.PackCardCode) ? "-1" : Model.PackCardCode;

            string p_keyString = GetSQLString(cmdString, cmdParams);

            // The single returned value is converted with ObjectToInt, and only a value above 0
            // counts as success.
            int rev = Utils.ObjectToInt(DbHelperSQL.GetSingle(DbTool.DbConnection(Model), p_keyString));


            if (rev > 0)  //提交成功
            {
                ResCode = "1";
                ResMessage = "Succeed";
                return true;
            }
            ResCode = "-1";
            ResMessage = "Failed";
            return false;




        }



        /// <summary>
        /// 修改商品数量
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public bool KHTShoppingCartPTypeEdit(KHTShoppingCartPTypeEdit Model, ref string ResCode, ref string ResMessage)
        {
            DataTable _dt = new DataTable();
            string strSql = "-1";


            //订单提交前的预检查
            Coommfunc(this.EditionName, "KHTShoppingCartPTypeEdit-Check", Utils.GetSessionInfo(), null, DbTool.DbConnection(), ref _dt, ref strSql);
            // Unlike the add path, the edit pre-check passes null in place of the model.
            if (CheckError(strSql, "-1", false))
            {
                ResCode = "-1";
                ResMessage = "Failed";
                return false;
            }

            string cmdString = "P_KHTAPI_ShoppingCartPTypeEdit";
            object[] cmdParams = new object[7];

            // The whole model is sent at index 0, and its individual fields are also sent
            // separately at the later indexes.
            cmdParams[0] = Utils.ObjectToStr(Model);
            cmdParams[1] = Utils.ObjectToStr(Model.UserId);
            cmdParams[2] = Utils.ObjectToStr(Model.CurrBillNumber);
            cmdParams[3] = Utils.ObjectToStr(Model.PTypeID);
            cmdParams[4] = Utils.ObjectToStr(Model.PTypeName);
            cmdParams[5] = string.IsNullOrEmpty(Model.PackCardCode) ? "-1" : Model.PackCardCode;
            cmdParams[6] = Utils.ObjectToStr(Model.UnitPrice);

            string p_keyString = GetSQLString(cmdString, cmdParams);


            int rev = Utils.ObjectToInt(DbHelperSQL.GetSingle(DbTool.DbConnection(Model), p_keyString));
            if (rev > 0)  //修改成功
            {
                ResCode = "1";
                ResMessage = "Succeed";
                return true;
            }
            ResCode = "-1";
            ResMessage = "Failed";
            return false;
        }

        /// <summary>
        /// 购物车订单 单品删除
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public bool KHTShoppingCartPTypeDelete(KHTShoppingCartPTypeDelete Model, ref string ResCode, ref string ResMessage)
        {


            // A null DelDataList throws here. An empty list leaves strJson empty, and the
            // procedure is still called.
            List<DelDataList> TPTypeIDList = Model.DelDataList;
            string strJson = "";
            for (int i = 0, j = TPTypeIDList.Count; i < j; i += 1)
            {
                // Each selected detail id appends one BillDetailId fragment from JsonStrValue with
                // no separator added here, so two items give two fragments back to back.
                strJson = strJson + JsonStrValue("BillDetailId", Utils.ObjectToStr(TPTypeIDList[i].BillDetailId));
             }

            // Session info, gallery id, user id and bill number go to the procedure as separate
            // arguments ahead of the id string. A positive result means success.
            int rev = Utils.ObjectToInt(DbHelperSQL.GetSingle(DbTool.DbConnection(Model), GetSQLString("P_KHTAPI_ShoppingCartPTypeDelete", Utils.GetSessionInfo(), Model.PGalleryId, Model.CsUserId, Model.CurrBillNumber, strJson)));

            if (rev > 0)
            {
                ResCode = "1";
                ResMessage = "Succeed";
                return true;
            }
            else
            {
                ResCode = "-1";
                ResMessage = "Failed";
                return false;

            }

          


        }
    


       


    

     

    

    
    }


   

}
