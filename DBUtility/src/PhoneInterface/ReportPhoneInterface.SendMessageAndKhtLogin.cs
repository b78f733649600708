/*
 * Looks up message recipients and bill rows, sends open-bill messages, and checks a login for the
 * mobile platform. Most methods fill a SQL template from StringResources and run it on the
 * connection chosen by DBKey or DBName, returning a DataTable. SendMessageWltOpenBillAssign runs a
 * gate query first, then builds two recipient tables and passes each to one SendMessageXG instance
 * with its own model. KHTLoginGetInfo reports its outcome through the ResCode and ResMessage ref
 * parameters and logs any exception instead of throwing.
 */
using Holders;
using Model.JsonClass;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// <para>功能描述：移动平台业务逻辑</para>
    /// </summary>
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        #region 是否登陆的用户

        /// <summary>
        /// 是否登陆的用户
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public override bool IsLoginUser(RootObject mode)
        {
            // The result comes from the configured constant alone, and mode is not read.
            return IntConstants.Get(291180) != 0;
        }

        #endregion

        #region 获取当前人发送信息的类别
        /// <summary>
        /// 获取当前人发送信息的类别
        /// </summary>
        /// <param name="model">模型参数</param>
        /// <returns></returns>
        public override DataTable GetSendMessageEtypeInfo(DispatchUserGetBillObject model)
        {
            // isdown is "1" for the dispatch subsystem and "2" for any other, and it fills
            // placeholder {4} of the template.
            string isdown = "2";

            if (model.SubSystem == "dispatch")//是调度的 才取超远
            {
                isdown = "1";
            }

            DataTable dt = new DataTable();
            // The query runs only when the null-or-empty flag (1 or 0) equals the constant;
            // otherwise the caller gets a new table with no columns or rows.
            if ((string.IsNullOrEmpty(model.CompanyID) ? 1 : 0) == IntConstants.Get(291184))
            {
                string sql = StringResources.GetString(6481610);

                // CompanyID, SubSystem, BillID, UserID and isdown fill placeholders {0} to {4} in
                // that order.
                var strSql = String.Format(sql, model.CompanyID, model.SubSystem, model.BillID, model.UserID, isdown);
                // DBKey picks the connection from the keyed collection, and the constant picks
                // which result table is returned.
                dt = PubConstant.torvotecConnectionStringV_17[model.DBKey].Query(strSql).Tables[IntConstants.Get(291212)];
            }

            return dt;
        }
        #endregion

        #region 获取单据信息
        /// <summary>
        /// 获取单据信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBillInfo(string BillTypeID, string BillID, string DBName)
        {
            int? istest = null;
            DataTable dt = new DataTable();

            string sql = string.Empty;

            // BillTypeID picks one of two templates. Both are passed to Format with no arguments,
            // so neither may hold a numbered placeholder.
            if (BillTypeID == StringResources.GetString(25043))
            {
                sql = string.Format(StringResources.GetString(6484920));
            }
            else
            {
                sql = string.Format(StringResources.GetString(6485104));
            }

            // The context is opened on DBName and disposed once the query returns. BillID and
            // BillTypeID go in as named parameters rather than being formatted into the text.
            using (DbContext db = new DbContext(PubConstant.ConnectionString, DBName))
            {
                dt = db.QueryTable(sql, new { BillID = BillID, BillTypeID = BillTypeID }, null, istest, CommandType.Text);
            }
            return dt;
        }
        #endregion

        #region 短信发送
        /// <summary>
        /// 获取当前人发送信息的人
        /// </summary>
        /// <param name="model">模型参数</param>
        /// <returns></returns>
        public override DataTable GetSendMessageDispatchInfo(DispatchUserGetBillObject model)
        {
            string isdown = "2";

            // As in GetSendMessageEtypeInfo, "1" is used for dispatch and "2" for other
            // subsystems.
            if (model.SubSystem == "dispatch")//是调度的 才取超远
            {
                isdown = "1";
            }

            DataTable dt = new DataTable();
            if ((string.IsNullOrEmpty(model.CompanyID) ? 1 : 0) == IntConstants.Get(291228))
            {
                string sql = StringResources.GetString(6485278);

                // The five values fill {0} to {4} just as in GetSendMessageEtypeInfo, but with a
                // different template.
                var strSql = String.Format(sql, model.CompanyID, model.SubSystem, model.BillID, model.UserID, isdown);
                dt = PubConstant.torvotecConnectionStringV_17[model.DBKey].Query(strSql).Tables[IntConstants.Get(291256)];
            }

            return dt;
        }

        /// <summary>
        /// 发送开单消息
        /// </summary>
        /// <param name="model"></param>
        public override void SendMessageWltOpenBillAssign(SendMessageOpenBill model)
        {
            // Nothing is sent unless the gate query returns more rows than the constant.
            if (PubConstant.torvotecConnectionStringV_17[model.DBKey].Query(StringResources.GetString(5192963)).Tables[IntConstants.Get(291260)].Rows.Count > IntConstants.Get(291264))
            {
                var sEtype = string.Empty;

                // sEtype is always "1" or "2", never empty, so the check below depends only on the
                // constant.
                if (model.SubSystem == "dispatch")
                {
                    sEtype = "1";
                }
                else
                {
                    sEtype = "2";
                }

                if ((string.IsNullOrEmpty(sEtype) ? 1 : 0) == IntConstants.Get(291268))
                {
                    // Both recipient queries take CompanyID, SubSystem and sEtype as {0} to {2},
                    // and each result is sent on its own.
                    string dispatchSql = string.Format(StringResources.GetString(6488344), model.CompanyID, model.SubSystem, sEtype);
                    DataTable dt = GetDispatchInfoTable(dispatchSql, model.DBKey);

                    string appSql = string.Format(StringResources.GetString(6490306), model.CompanyID, model.SubSystem, sEtype);
                    DataTable appSendMessage = GetDispatchInfoTable(appSql, model.DBKey);

                    // One sender instance serves both sends, and the first send finishes before
                    // the second model is built.
                    SendMessageXG sXG = new SendMessageXG();
                    SendMessageXG.SendMessageDispatchModel dispatchModel = new SendMessageXG.SendMessageDispatchModel();
                    dispatchModel.CompanyID = IntConstants.Get(291272);
                    dispatchModel.BillID = IntConstants.Get(291276);
                    dispatchModel.CaseID = IntConstants.Get(291280);
                    dispatchModel.ETYPE = IntConstants.Get(291284);
                    dispatchModel.UserID = model.UserID;
                    // The mobile number is looked up once per send, so this query runs twice per
                    // call.
                    dispatchModel.UMobile = GetUserMobileByUserID(model.UserID, model.DBKey);
                    dispatchModel.DBKey = model.DBKey;
                    dispatchModel.ULevel = model.ULevel;
                    dispatchModel.CommandType = "";

                    sXG.sXGMsg(dt, dispatchModel);

                    // A new model is created so that the second send never shares the instance
                    // passed to the first.
                    dispatchModel = new SendMessageXG.SendMessageDispatchModel();
                    dispatchModel.CompanyID = IntConstants.Get(291288);
                    dispatchModel.BillID = IntConstants.Get(291292);
                    dispatchModel.CaseID = IntConstants.Get(291296);
                    dispatchModel.ETYPE = IntConstants.Get(291300);
                    dispatchModel.UserID = model.UserID;
                    dispatchModel.UMobile = GetUserMobileByUserID(model.UserID, model.DBKey);
                    dispatchModel.DBKey = model.DBKey;
                    dispatchModel.ULevel = model.ULevel;
                    dispatchModel.CommandType = "";

                    sXG.sXGMsg(appSendMessage, dispatchModel);
                }
            }
        }

        #endregion

        #region 开环通登陆
        /// <summary>
        /// 开环通登陆获取信息
        /// </summary>
        /// <param name="Model">用户中心登陆参数</param>
        /// <param name="ResCode">返回代码</param>
        /// <param name="ResMessage">返回描述</param>
        /// <returns></returns>
        public override DataTable KHTLoginGetInfo(Model.UserMgtClassModel.KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            StringBuilder _builder = new StringBuilder();
            DataTable _dt = new DataTable();
            try
            {

                string _where = string.Empty;

                // An empty request gets one clause. Otherwise a base clause is used, and a further
                // clause is appended only when the T and B flags both match their constants.
                if (Model.IsEmpty)
                {
                    _where = StringResources.GetString(5330432);
                }
                else
                {
                    _where = StringResources.GetString(5330497);
                    if ((Model.T ? 1 : 0) == IntConstants.Get(291360))
                    {
                        if ((Model.B ? 1 : 0) == IntConstants.Get(291364))
                        {
                            _where = string.Concat(_where, StringResources.GetString(5330550));
                        }
                    }
                }

                // The chosen clause fills placeholder {0} of the main query.
                _builder.AppendFormat(StringResources.GetString(6493542), _where);

                using (DbContext db = new DbContext(PubConstant.ConnectionString, Model.DBKey))
                {
                    // The account, special password, data IP and user IP go in as named
                    // parameters.
                    _dt = db.QueryTable(_builder.ToString(), new { UID = Model.UserOnlyAccount, SpecialPwd = Model.SpecialPwd, DataIP = Model.DataIP, UserIP = Model.UserIP }, null, null, CommandType.Text);
                }

                // More rows than the constant mean success with an empty message. Otherwise the
                // failure code is set, and the message depends on IsEmpty.
                if (_dt.Rows.Count > IntConstants.Get(291372))
                {
                    ResCode = StringResources.GetString(22588);
                    ResMessage = "";
                }
                else
                {
                    ResCode = StringResources.GetString(22585);

                    if (Model.IsEmpty)
                        ResMessage = StringResources.GetString(5332315);
                    else
                        ResMessage = StringResources.GetString(5332332);
                }
            }
            catch (Exception ex)
            {
                // An exception gives the same failure code as a no-row result, with a generic
                // message. The model and the exception are logged, and _dt keeps whatever it held
                // before the failure.
                ResCode = StringResources.GetString(22585);
                ResMessage = StringResources.GetString(4438722);
                PubConstant.log.Error(String.Concat(StringResources.GetString(5332361), Model, StringResources.GetString(5332374), ex));
            }
            return _dt;

        }
        #endregion
    }
}
