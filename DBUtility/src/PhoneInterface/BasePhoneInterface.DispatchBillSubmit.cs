/*
 * Submits mini-program dispatch bills through DispatchBillPubClass. SubDispatchUserBill first
 * rewrites the bill index row's creator, companies and return bill id in a committed transaction.
 * It then runs the index, body, dispatch, KHT index and supply steps in that order, logs any
 * exception, and returns the last flag it set. GetDispatchBillListSubBtype runs the same index,
 * body, dispatch and supply steps for a caller-given bill type and id. It skips the creator update
 * and the KHT index step, and it does not catch exceptions.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model.JsonClass;
using log4net;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 小程序订单获取是否存在对应采购单
        /// 存在对应采购单让提交入库
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SubDispatchUserBill(Model.JsonClass.DispatchUserGetBillObject model)
        {
            // Because the outer catch swallows exceptions, the returned flag is whatever was last
            // assigned. It stays false if the failure came before the creator update finished;
            // otherwise it holds the result of the last step that completed.
            bool flag = false;
            try
            {
                // ktbillid is built from the form code and collection code and used to find the
                // matching index row.
                string ktbillid = Tools.PhoneInterfaceComm.GetMchCrp_Code(model.ods_sm_formcode, model.mdm_code);

                DataTable dt = GetDispatchUserBillIndex(ktbillid, model.ods_id, model.mdm_code);
                string returnbillid = string.Empty;

                // With no index row, returnbillid stays empty and the update writes an empty
                // pr_returnbillid.
                if (dt.Rows.Count > 0)
                {
                   // Only the first row's pr_billid is used, and any further rows are ignored.
                   returnbillid = dt.Rows[0]["pr_billid"].ToString();
                }

                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                // Parameters bind by name to the anonymous object's members, which take their
                // names from the model fields. So @ods_userid needs a member called ods_userid,
                // and renaming a model field breaks the binding.
                strSql.Append("update DispatchBillIndex set pr_usercode=@ods_userid,pr_dispatch_comid=@mdm_cbdcompid,pr_comid=@ods_comid,pr_returnbillid=@returnbillid ");
                strSql.Append("where pr_bill_id=@ods_id and pr_bill_code=@ods_sm_formcode and pr_billid=@ktbillid");


                //事务开始
                using (var cn = DbFactory.CreateDbContext(DbFactory.ConnectionString, model.mdm_code))
                {
                    try
                    {
                        // The transaction wraps only this one update.
                        cn.BeginTransaction();

                        //更改单据创建人
                        flag = cn.Execute(strSql.ToString(), new { model.ods_id, model.ods_sm_formcode, ktbillid, model.ods_userid, model.mdm_cbdcompid, model.ods_comid, returnbillid }, cn.Transaction) > 0;

                        // Because the commit comes before the submit steps, a later failure leaves
                        // the new creator and company values in place.
                        cn.CommitTransaction();
                    }
                    catch (Exception)
                    {
                        // A rollback is attempted only while the context still reports an open
                        // transaction.
                        if (cn.HasActiveTransaction)
                        {
                            cn.RollbackTransaction();
                        }
                        // Rethrowing after the rollback skips all dispatch submission steps below
                        // and lands in the outer catch.
                        throw;
                    }

                }

                
                // One DispatchBillPubClass instance carries every later step, and each step is
                // built from a fresh model filled from the request.
                DispatchBillPubClass submm = new DispatchBillPubClass();

                DispatchBillPubClass.Belrator_DispatchBillCourse cmm = new DispatchBillPubClass.Belrator_DispatchBillCourse();

                cmm.pr_collcode = model.mdm_code;
                cmm.pr_bill_code = model.ods_sm_formcode;
                cmm.pr_bill_id = model.ods_id;
                // The course record carries no user code; the applet submission is marked through
                // pr_step and pr_bill_typeid_s instead.
                cmm.pr_usercode = "";
                cmm.pr_step = DispatchBillPubClass.Steps.WeChatApplet;
                cmm.pr_bill_typeid_s = "applet";
                cmm.pr_comid = model.ods_comid;
                // The explanation text uses the local server clock, formatted as yyyy-MM-dd
                // HH:mm:ss.
                cmm.pr_explain1 = "小程序提交:" + model.mdm_name + " 提交时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                cmm.pr_remark = "";


                flag = submm.BillIndexSubmit(cmm);


                DispatchBillPubClass.Belrator_DispatchBillBodyDetail bmm = new DispatchBillPubClass.Belrator_DispatchBillBodyDetail();

                bmm.pr_collcode = model.mdm_code;
                bmm.pr_corpid = model.mdm_corpid;
                bmm.pr_bill_code = model.ods_sm_formcode;
                bmm.pr_bill_id = model.ods_id;


                // BillBodySubmit gets the corp id as well as the bill keys, which the course step
                // above did not.
                flag = submm.BillBodySubmit(bmm);

                DispatchBillPubClass.SubmitBillDispatchDataModel smm = new DispatchBillPubClass.SubmitBillDispatchDataModel();
                smm.pr_collcode = model.mdm_code;
                smm.pr_corpid = model.mdm_corpid;
                smm.pr_bill_code = model.ods_sm_formcode;
                smm.pr_billid = model.ods_id;
                smm.pr_dispatch_comid = model.mdm_cbdcompid;
                smm.pr_userid = model.ods_userid;
                smm.pr_data_format = "xml";

                // flag now comes from this call alone, whatever the creator update or the earlier
                // submits returned.
                flag = submm.SubmitBillDispatch(smm);

                // The KHT index update repeats the dispatch company and user from the request and
                // sets the remark to 小程序入库.
                DispatchBillPubClass.UpdateBelratorKHTBillIndexModel kmm = new DispatchBillPubClass.UpdateBelratorKHTBillIndexModel();
                kmm.pr_collcode = model.mdm_code;
                kmm.pr_bill_code = model.ods_sm_formcode;
                kmm.pr_bill_id = model.ods_id;
                kmm.pr_usercode = "";
                kmm.pr_remark = "小程序入库";
                kmm.pr_dispatch_comid = model.mdm_cbdcompid;
                kmm.pr_userid = model.ods_userid;

                // Runs after the dispatch submit so the index reflects the applet submission; its
                // result is not checked.
                submm.UpdateBelratorKHTBillIndex(kmm);

                Model.JsonClass.DispatchWriteGraspBillModel graspmodel = new Model.JsonClass.DispatchWriteGraspBillModel();
                graspmodel.corpid = model.mdm_corpid;
                graspmodel.collcode = model.mdm_code;
                graspmodel.comid = model.ods_comid;
                graspmodel.pr_bill_code = model.ods_sm_formcode;
                graspmodel.pr_bill_id = model.ods_id;

                // The supply record is written last, after the bill has been submitted for
                // dispatch.
                submm.SupplyDispatchBill(graspmodel);
            }
            catch (Exception ex)
            {
                // The full exception text is logged together with mdm_corpid, and the method then
                // returns normally with the current flag.
                LogHelper.Error("自动采购单推结算中心提交入库失败:" + model.mdm_corpid + ",错误:" + ex.ToString());
            }

            return flag;
        }
        /// <summary>
        /// 获取是否存对应单
        /// 分销商自行小程序补单操作
        /// </summary>
        /// <param name="model"></param>
        /// <param name="BillType"></param>
        /// <param name="BillID"></param>
        /// <returns></returns>
        public bool GetDispatchBillListSubBtype(Model.JsonClass.GetDispatchBillListModel model, string BillType, string BillID)
        {
            // Nothing here catches exceptions, so a failure in any step reaches the caller and
            // skips the steps after it.
            bool flag = false;
            DispatchBillPubClass submm = new DispatchBillPubClass();

            DispatchBillPubClass.Belrator_DispatchBillCourse cmm = new DispatchBillPubClass.Belrator_DispatchBillCourse();

            cmm.pr_collcode = model.mdm_code;
            cmm.pr_bill_code = BillType;
            cmm.pr_bill_id = BillID;
            cmm.pr_usercode = "";
            cmm.pr_step = DispatchBillPubClass.Steps.WeChatApplet;
            cmm.pr_bill_typeid_s = "applet";
            cmm.pr_comid = model.ods_comid;
            // Unlike SubDispatchUserBill, the explanation embeds the result of the three-argument
            // GetMchCrp_Code overload, computed from ods_comid, rather than a display name.
            cmm.pr_explain1 = "小程序提交:" + Tools.PhoneInterfaceComm.GetMchCrp_Code(this, model.ods_comid, model.mdm_code) + " 提交时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            cmm.pr_remark = "";


            // flag is reassigned by each submit, so only the SubmitBillDispatch result is
            // returned.
            flag = submm.BillIndexSubmit(cmm);



            DispatchBillPubClass.Belrator_DispatchBillBodyDetail bmm = new DispatchBillPubClass.Belrator_DispatchBillBodyDetail();

            bmm.pr_collcode = model.mdm_code;
            bmm.pr_corpid = model.mdm_corpid;
            bmm.pr_bill_code = BillType;
            bmm.pr_bill_id = BillID;


            flag = submm.BillBodySubmit(bmm);
             
            DispatchBillPubClass.SubmitBillDispatchDataModel smm = new DispatchBillPubClass.SubmitBillDispatchDataModel();
            smm.pr_collcode = model.mdm_code;
            smm.pr_corpid = model.mdm_corpid;
            smm.pr_bill_code = BillType;
            smm.pr_billid = BillID;
            // The dispatch company here is ods_comid, not mdm_cbdcompid as in SubDispatchUserBill.
            smm.pr_dispatch_comid = model.ods_comid;
            // No pr_userid is set on this dispatch model.
            smm.pr_data_format = "xml";

            flag = submm.SubmitBillDispatch(smm);

            Model.JsonClass.DispatchWriteGraspBillModel yqgraspmodel = new Model.JsonClass.DispatchWriteGraspBillModel();
            yqgraspmodel.corpid = model.mdm_corpid;
            yqgraspmodel.collcode = model.mdm_code;
            yqgraspmodel.comid = model.ods_comid;
            yqgraspmodel.pr_bill_code = BillType;
            yqgraspmodel.pr_bill_id = BillID;
            // Only this path sets pr_billid on the supply model, taken from model.ods_billid.
            yqgraspmodel.pr_billid = model.ods_billid;

            // Its result is ignored, so the return value comes from SubmitBillDispatch.
            submm.SupplyDispatchBill(yqgraspmodel);
            return flag;
        }
    }
}
