/*
 * Hands bill posting, audit, draft submission, sign-for-delivery and dispatch requests either to a
 * SubmitBill data object kept in dal or to an edition-specific BasePhoneInterface, which
 * PhoneInterFactory builds from a name for each call. Most members forward their arguments and
 * return the result unchanged. The others turn a boolean or a pair of checks into a HashObject
 * reply, using a BaseReturn status and a message. DispatchUserGetBill runs two checks, assigns the
 * bill and then pushes two message updates. SaveBelrator_UserSignLinkEvent stamps an event with
 * the current time and a description text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBUtility;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    public partial class SubmitBill: BaseInterfaceBLL
    {
        /// <summary>
        /// The one data-layer object shared by all forwarding members. The dispatch, print and map
        /// methods build their own per-edition interface instead.
        /// </summary>
        private readonly DBUtility.PhoneInterface.SubmitBill dal = new DBUtility.PhoneInterface.SubmitBill();   

        public SubmitBill()
        { 

        }
        #region 锁单

        /// <summary>
        /// 执行SQL,主要用于自动锁单
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string DbName, string sql)
        {
            // Runs the given SQL text as is against the DbName database and returns only the first
            // table of the result.
            return DBUtility.DbHelperSQL.GetHelper(DBUtility.PubConstant.ConnectionString, DbName).Query(sql).Tables[0];
        }
        #endregion 锁单

        #region 提交汇总单
        
        
        /// <summary>
        /// 提交汇总单
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="vchcode"></param>
        /// <param name="BillIndexType"></param>
        /// <param name="editionname"></param>
        /// <returns></returns>
        public DataTable HHPosting(string DbName, string LoginID, string vchcode, string BillIndexType,string editionname)
        {
            // Posting takes the edition name as well as the database name, so the data layer
            // receives both.
            return dal.HHPosting(DbName, LoginID, vchcode, BillIndexType, editionname);
        }

        /// <summary>
        /// 验证是否货位库存不足
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="stockid"></param>
        /// <param name="klocationid"></param>
        /// <returns></returns>
        public bool GetCargoCheckDaata(string DbName, string stockid, string klocationid)
        {
            // Passes the stock id and location id through and returns the data layer's answer on
            // whether the location stock check holds.
            return dal.GetCargoCheckDaata(DbName, stockid, klocationid);
        }
        public bool GetDaata(string DbName, string DbNameid)
        {
            // Both strings are forwarded unchanged, and the boolean comes straight from the data
            // layer.
            return dal.GetDaata(DbName, DbNameid);
        }
        #endregion

        #region 提交单据流转 2014-2-20

        /// <summary>
        /// 是否提交单据状态？
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="OperatorETypeID"></param>
        /// <param name="BillIndexType"></param>
        /// <param name="showReasonMx"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public bool IsAuditingBill(string DbName, string OperatorETypeID, string BillIndexType, string showReasonMx, string vchcode)
        {
            // The showReasonMx flag goes to the data layer together with the operator, bill type
            // and voucher code.
            return dal.IsAuditingBill(DbName, OperatorETypeID, BillIndexType, showReasonMx, vchcode);
        }

        public bool AuditingBillOrderPayBill(string DbName, string OperatorETypeID, string BillIndexType, string vchcode)
        {
            // Same inputs as IsAuditingBill but without showReasonMx.
            return dal.AuditingBillOrderPayBill(DbName, OperatorETypeID, BillIndexType, vchcode);
        }

        public string GerVchcodeById(string DbName, string billnumberid)
        {
           // Resolves a bill number id to its voucher code through the data layer.
           return dal.GerVchcodeById(DbName, billnumberid);
        }

        public bool updateBillDate(string DbName, string billDate, string btypeid)
        {
            return dal.updateBillDate(DbName, btypeid, billDate);
        }




        /// <summary>
        /// 提交汇总返回单据调取方法实现
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public DataTable IsSubmitBillZH(string DbName, string billnumberid)
        {
            // Returns the data layer's table for the summary bill, or whatever it yields when no
            // rows match.
            return dal.IsSubmitBillZH(DbName, billnumberid);
        }

        /// <summary>
        /// 是否有权限提交明细单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillType"></param>
        /// <param name="billnumberid"></param>
        public bool IsSubmitBillQS(string DbName, string BillType, string billnumberid)
        {
            // The permission answer comes only from the data layer. Nothing here checks BillType.
            return dal.IsSubmitBillQS(DbName, BillType, billnumberid);
        }
 
        /// <summary>
        /// 计算结算方式
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="BillGatheringWay"></param>
        /// <param name="BillGatheringWayTotal"></param>
        public void GetBillGatheringWay(  List<Model.JsonClass.BillGathering> Model, ref string BillGatheringWay, ref decimal BillGatheringWayTotal)
        {
            // An empty list leaves the total unchanged. A null list throws before the enum step,
            // so BillGatheringWay is then not rewritten.
            if (Model.Count > 0)
            {
                for (int i = 0; i < Model.Count; i = i + 1)
                {
                    // Each entry is added onto the caller's existing total, so the total is not
                    // reset. For example, a start of 0 with entries 10.5 and 4.5 gives 15. A value
                    // that cannot convert to decimal throws.
                    BillGatheringWayTotal += Convert.ToDecimal(Model[i].BillGatheringWay);
                }
            }
            // Enum.Parse takes a member name or a numeric string and matches case-sensitively; an
            // unknown name throws ArgumentException. ToString then writes back the member name, or
            // the bare number when a numeric value has no member.
            BillGatheringWay = Enum.Parse(typeof(global::Model.JsonClass.BillGatheringWayEnum), BillGatheringWay).ToString();
       }
        
        #endregion 提交单据流转

        #region 调度下单调度完成

        /// <summary>
        /// Fills ret as a side result and returns whether the insert reported more than zero rows.
        /// </summary>
        private bool SubmitDispatchBillIndex(Model.JsonClass.DispatchBill model, ref Model.JsonClass.ReturnList ret)
        {
            Belrator_BillIndex belrator_BillIndex = new Belrator_BillIndex();
            // The insert's return value is treated as a row count or id, where any positive number
            // means success.
            int index = belrator_BillIndex.Insert_DispatchBillIndex(model);
            if (index > 0)
            {
                // Success writes the literal "true" into ret.result, while failure uses
                // BaseReturn.RETURNFALSE.
                ret.result = "true";
                ret.msg = "操作成功！";
                ret.note = "";

                // Returns true here, because this branch is only reached when index is positive.
                return index> 0;
            }
            else
            {
                ret.result = BaseReturn.RETURNFALSE;
                ret.msg = "操作失败！";
                ret.note = ""; 
                // Returns false here, because index is zero or negative in this branch.
                return index> 0;
            }          
        }

        /// <summary>
        /// 调度员点调度下单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject DispatchUserGetBill(Model.JsonClass.DispatchUserGetBillObject model)
        {
            // ret collects the status and texts for the reply before each return turns it into a
            // HashObject.
            Model.JsonClass.ReturnList ret = new Model.JsonClass.ReturnList();

            // The interface is chosen by model.DbName and is built outside the try, so a factory
            // exception is not turned into the failure reply below.
            DBUtility.PhoneInterface.BasePhoneInterface baseInterface = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.DbName);
            try
            {
                // The team code is overwritten before the model object is handed to the assign and
                // message queries, so they see the workbench id there.
                model.TeamCode = model.WorkBenchID;
                //判断是否满足下单条件
                string msg = baseInterface.DispatchUserGetBillCheckOne(model.BillBtypeID, model.vchcode, model.Killid);

                // Both checks run before either result is looked at. The first yields a message
                // text, and this one yields a blocking flag.
                bool resultCheck = baseInterface.DispatchUserGetBillCheck(model.BillBtypeID, model.vchcode, model.Killid, model.DbName);



                // A true flag blocks the order outright and returns a generic failure, even when
                // msg is empty. Any text in msg is then not shown.
                if (resultCheck)
                {

                    //防止提示信息的错误
                    ret.result = BaseReturn.RETURNFALSE;
                    ret.msg = "操作失败！";
                    ret.note = "操作失败！";
                    return HashObject.ReturnMsg(HashObject.Create(),ret.result,ret.msg,ret.note,"");
                }
             

                // Only a null or empty message from the first check lets the order proceed. Any
                // other text is returned after message 33.
                if (string.IsNullOrEmpty(msg))
                {
                    // Recipients and message content are read only after the assignment succeeds,
                    // so a failed assignment sends nothing.
                    bool assigned = baseInterface.DispatchOpenBillAssign(model);
                    if (assigned)
                    {
                        //获得需要发送消息的用户数据UserReceive，发送消息内容MessageContent
                        DBUtility.PhoneInterface.SendMessageXG dal = new DBUtility.PhoneInterface.SendMessageXG();
                        // Inside this block the name dal means the local SendMessageXG object,
                        // which hides the class's SubmitBill field.
                        System.Data.DataTable exsql = baseInterface.GetDispatchBillUser(model);
                        // The user table goes with the first send model and the content table with
                        // the second, in that order.
                        System.Data.DataTable exsql2 = baseInterface.GetSendMessageContent(model);

                        //发送消息到第三方系统
                        DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel modelSend = new DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel();
                        // Every numeric option is fixed at 0 and GoodsType is empty. Only
                        // WorkBenchID, ClientCode, BillBtypeID and DbName come from the request.
                        modelSend.GPSAutomaticBill = 0;
                        modelSend.payfreight = 0;
                        modelSend.payfreighttype = 0;

                        modelSend.BillArea = 0;
                        modelSend.WorkBenchID = model.WorkBenchID;
                        modelSend.ClientCode = model.ClientCode;
                        modelSend.BillBtypeID = model.BillBtypeID;
                        modelSend.DbName = model.DbName;
                        modelSend.GoodsType = "";

                        dal.UpdateRecanID(exsql, modelSend);
                        //第三方系统
                        DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel modelSend2 = new DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel();
                        // The second send model differs from the first only by GPSAutomaticBill
                        // set to 1.
                        modelSend2.GPSAutomaticBill = 1;
                        modelSend2.payfreight = 0;
                        modelSend2.payfreighttype = 0;

                        modelSend2.BillArea = 0;
                        modelSend2.WorkBenchID = model.WorkBenchID;
                        modelSend2.ClientCode = model.ClientCode;
                        modelSend2.BillBtypeID = model.BillBtypeID;
                        modelSend2.DbName = model.DbName;
                        modelSend2.GoodsType = "";
                        dal.UpdateRecanID(exsql2, modelSend2);



                        // The success reply carries "SUCCESS" in both the message and the note,
                        // with empty data.
                        ret.result = BaseReturn.RETURNTRUE;
                        ret.msg = "SUCCESS";
                        ret.note = "SUCCESS";
                        return  HashObject.ReturnMsg(HashObject.Create(), ret.result, ret.msg, ret.note, "");
                    }
                    else
                    {
                        ret.result = BaseReturn.RETURNFALSE;
                        ret.msg = "操作失败！";
                        ret.note = "操作失败！";
                        return HashObject.ReturnMsg(HashObject.Create(), ret.result, ret.msg, ret.note, "");
                    }
                }
                else
                {
                    ret.result = BaseReturn.RETURNFALSE;
                    // The failure text is message 33 followed directly by the check's own message,
                    // and it is the same in msg and note.
                    ret.msg = RALMEVELEnumeration.Ret.GetMessage(33) + msg;
                    ret.note = RALMEVELEnumeration.Ret.GetMessage(33) + msg;
                    return HashObject.ReturnMsg(HashObject.Create(), ret.result, ret.msg, ret.note, "");
                }
            }
            catch
            {
                // Any exception from the checks, the assignment or the sending becomes a failure
                // with message 34. Nothing here reverses an assignment that has already been made.
                return HashObject.ReturnMsg(HashObject.Create(), BaseReturn.RETURNFALSE, RALMEVELEnumeration.Ret.GetMessage(34), RALMEVELEnumeration.Ret.GetMessage(34), "");
            }
           
        }

        /// <summary>
        /// 调度下开单完成
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool DispatchOpenBillAssign(Model.JsonClass.DispatchUserGetBillObject model)
        {
            // Builds its own interface from model.DbName for each call. DispatchUserGetBill calls
            // the interface directly, not through this method.
            DBUtility.PhoneInterface.BasePhoneInterface baseInterface = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.DbName);
            return baseInterface.DispatchOpenBillAssign(model);
        }

        #endregion 调度下单调度完成

        /// <summary>
        /// 是否有权限提交做废单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Vchtype"></param>
        /// <param name="vchcode"></param>
        /// <param name="BillDlyAccount"></param>
        /// <returns></returns>
        public bool IsHHAuditBill(string DbName, string Vchtype, string vchcode, string BillDlyAccount)
        {
            // The voucher type, voucher code and account flag are forwarded, and the permission
            // answer comes from the data layer.
            return dal.IsHHAuditBill(DbName, Vchtype, vchcode, BillDlyAccount);
        }

        #region 派车、到货签收

        /// <summary>
        /// 派车话单过账检验
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="Cmode"></param>
        /// <param name="vchcode"></param>
        /// <param name="editionname"></param>
        /// <returns></returns>
        public string CMPostingCheck(string DbName, string LoginID, string Cmode, string vchcode, string editionname)
        {
            // Returns the data layer's check text for the dispatch posting, with the same
            // arguments CMPosting takes.
            return dal.CMPostingCheck(DbName, LoginID, Cmode, vchcode, editionname);
        }

        /// <summary>
        /// 提交运单派车审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="Cmode"></param>
        /// <param name="vchcode"></param>
        /// <param name="editionname"></param>
        /// <returns></returns>
        public DataTable CMPosting(string DbName, string LoginID, string Cmode, string vchcode, string editionname)
        {
            // Posts with the same five arguments that CMPostingCheck validates.
            return dal.CMPosting(DbName, LoginID, Cmode, vchcode, editionname);

        }

        /// <summary>
        /// 删除签收数据
        /// </summary>
        /// <param name="m"></param>
        public void CMPJDelData(Model.JsonClass.RootObject m)
        {
            // Deletes only when the database name contains "CMPJ", matched case-sensitively. Other
            // names do nothing, and a null DbName throws.
            if (m.DbName.Contains("CMPJ"))
            {
                dal.CMPJDelData(m);
            }
        }

        public bool UplodeFile(string DbName, string BillNumberID, string EditionName, string BillImage, string billimage2, string billimage3, string BillSignature)
        {
            // The three image strings and the signature reach the data layer unchanged, keyed by
            // the bill number id.
            return dal.UplodeFile(DbName, BillNumberID, EditionName, BillImage, billimage2, billimage3, BillSignature);
        }
        #endregion

        #region 提交草稿单提交
        /// <summary>
        /// 草稿提交
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        public bool ExecSubmitBill(string DbName, string BillNumberID, string Billtype, string EditionName, string BillImage, string billimage2, string billimage3)
        {
            // Packs the loose arguments into one draft object, because the data layer takes only
            // that object.
            Model.JsonClass.SubmitDraftBillObject m = new Model.JsonClass.SubmitDraftBillObject();
            m.DbName = DbName;
            m.EditionName = EditionName;
            m.Billnumberid = BillNumberID;
            m.Billtype = Billtype;
            m.BillImage = BillImage;
            m.BillImage2 = billimage2;
            m.BillImage3 = billimage3;
            // The result is the data layer's answer for the whole draft submission.
            return dal.ExecSubmitBill(m);
        }

        #endregion



        /// <summary>
        /// 确认打印单据要放单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject SubmitGraspBillPrintSuccess(Model.JsonClass.SubmitGraspBillPrintSuccess model)
        {

            // The interface is chosen by the request's DbName, so each edition can apply its own
            // print-release rule.
            DBUtility.PhoneInterface.BasePhoneInterface baseInterface = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.DbName);
            DataTable exsql = new DataTable();
            //判断是否满足下单条件
            bool resultCheck = baseInterface.SubmitGraspBillPrintSuccess(model);

            // The boolean becomes a success or failure status, and both replies carry empty
            // message texts and no data.
            if (resultCheck)
            {
                return HashObject.ReturnMsg(HashObject.Create(), BaseReturn.RETURNTRUE, "", "", "");
            }
            else
            {
                return HashObject.ReturnMsg(HashObject.Create(), BaseReturn.RETURNFALSE, "", "", "");
            }
        }
        /// <summary>
        /// 提交用户地理位置数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject SubmitUserLocationData(Model.JsonClass.SubmitUserLocationData model)
        {
            // Uses the shared data object, not a per-edition interface, unlike the other
            // HashObject methods here.
            bool resultCheck = dal.SubmitUserLocationData(model);

            if (resultCheck)
            {

                return HashObject.ReturnMsg(HashObject.Create(), BaseReturn.RETURNTRUE, "", "", "");
            }
            else
            {
                // Only the failure reply carries a text, message 4045, in both msg and note.
                return HashObject.ReturnMsg(HashObject.Create(), BaseReturn.RETURNFALSE, RALMEVELEnumeration.Ret.GetMessage(4045), RALMEVELEnumeration.Ret.GetMessage(4045), "");
            }

        }

        /// <summary>
        /// 获取地图持久化信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetUserLocationMapArea(Model.JsonClass.GetUserLocationMapArea model)
        {
            //连接数据库
            DBUtility.PhoneInterface.BasePhoneInterface baseInterface = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.DbName);
            //取出数据
            RALMEVEL.HashObject.HashObject sy = baseInterface.GetUserLocationMapArea(model);
            //将数据组成json字符串返回
            return HashObject.ReturnMsg(HashObject.Create(), BaseReturn.RETURNTRUE, "", "", sy);
        }

        /// <summary>
        /// 保存用户事件点签名
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="DbName"></param>
        /// <param name="WorkBenchID"></param>
        /// <param name="EventID"></param>
        /// <param name="EventDetailID"></param>
        /// <returns></returns>
        public bool SaveBelrator_UserSignLinkEvent(string EditionName, string DbName, string WorkBenchID, string EventID, string EventDetailID)
        {
            // The interface is chosen by EditionName, while DbName is passed on separately as the
            // save's target database.
            DBUtility.PhoneInterface.BasePhoneInterface baseInterface = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(EditionName);

            //获取相关的日期  CreateDate20130904121212
            string CreateDate = System.DateTime.Now.ToString("yyyyMMddHHmmss");

            // The looked-up description is replaced when EventID exactly equals one of the eight
            // IDs below. The IDs are distinct, so at most one override applies, and a null EventID
            // matches none.
            string EventInfo = GetEventInfoByEventID(DbName, EventID);

            if (string.Equals(EventID, "20140603082910"))
            {
                EventInfo = "拒绝下单";
            }

            if (string.Equals(EventID, "20140603082922"))
            {
                EventInfo = "发布公告";
            }

            if (string.Equals(EventID, "20151010105320"))
            {
                EventInfo = "非自营-人工提示收到订单";
            }

            if (string.Equals(EventID, "20130618010105"))
            {
                EventInfo = "司机-手持-餐厅送货完成";
            }

            if (string.Equals(EventID, "20131211091211"))
            {
                EventInfo = "司机-手持-签收货物";
            }

            if (string.Equals(EventID, "20131117133423"))
            {
                EventInfo = "手持点货车";
            }

            if (string.Equals(EventID, "20131117133422"))
            {
                EventInfo = "手持点到货"; 
            }

            if (string.Equals(EventID, "20131008110103"))
            {
                EventInfo = "货物协议-签字确认";
            }

            // Saves the workbench, timestamp, event id, final description and detail id, and
            // returns the interface's success flag.
            bool Success = baseInterface.SaveBelrator_UserSignLinkEvent(DbName, WorkBenchID, CreateDate, EventID, EventInfo, EventDetailID);

            return Success;
        }

        /// <summary>
        /// 确认签收单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <param name="ColumnName"></param>
        public int UpdateBillTime(string DbName, string BillNumberID, string ColumnName)
        {
           
           
           
            // The column to stamp is chosen by the caller and passed through. The count comes back
            // from the data layer unchanged.
            return dal.UpdateBillTime(DbName, BillNumberID, ColumnName);

           
        }

    }
}
