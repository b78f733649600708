/*
 * Handles bill approval for phone clients: it lists bills waiting for approval, reads a bill's
 * audit history, records a review, checks whether a bill type needs auditing and counts bills
 * under audit. Each method first builds a phone interface from an edition name or from the request
 * model, then passes it to PhoneInterfaceDAL. Most methods map the client's bill type through
 * CommonDAL.BillTypeSwitch for the given database, and keep the raw value when the mapping comes
 * back empty. Results are returned as a DataTable, a bool, a short list of Andits or a HashObject
 * reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBUtility;
using RALMEVEL.HashObject;
using Model.JsonClass;

namespace BLL.Interface
{
    public partial class GetApproved : BaseInterfaceBLL
    {
        public GetApproved()
        { }

        /// <summary>
        /// 调用视图，获取要审的单据
        /// </summary>
        /// <param name="UPback"></param>
        /// <returns></returns>
        public DataTable GetData(GetBillDateorPersonRootObject UPback)
        {
            DBUtility.PhoneInterface.BasePhoneInterface fi = DBUtility.PhoneInterface.CreatePhoneInterface.CreatePHone(ToBasePhone(UPback));
            DataTable dataap = new DataTable();
            dataap.TableName = "Approve";
            // The result of GetNeedApprovedBill is passed through GetOneBill, and the table that
            // GetOneBill produces replaces the one created above.
            dataap = DBUtility.PhoneInterfaceDAL.GetOneBill(DBUtility.PhoneInterfaceDAL.GetNeedApprovedBill(fi, UPback));
            return dataap;
        }

        /// <summary>
        /// 获取审批记录
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="editionname"></param>
        /// <param name="OperatorId"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillIndexType"></param>
        /// <returns></returns>
        public List<Andits> IsAndits(string DbName, string STypeID_, string editionname, string OperatorId, string BillNumberId, string BillIndexType)
        {
            DBUtility.PhoneInterface.BasePhoneInterface fi = DBUtility.PhoneInterface.CreatePhoneInterface.CreatePHone(editionname);
            List<Andits> andits = new List<Andits>();
            DataTable fullBill = new DataTable();
            fullBill.TableName = "Approve";
            // An empty mapping from BillTypeSwitch means this database has no translation for the
            // type, so the caller's BillIndexType is used unchanged.
            string billtype = CommonDAL.BillTypeSwitch(BillIndexType, DbName);
            if (string.IsNullOrEmpty(billtype.ToString()))
            {
                billtype = BillIndexType;
            }
            fullBill = DBUtility.PhoneInterfaceDAL.GetOneBill(DBUtility.PhoneInterfaceDAL.GetOneBillDAL(fi, DbName, STypeID_, OperatorId, BillNumberId, billtype));

            // pageindex is fixed at 1, so the window always starts at row 0 and ends before row 5.
            // The list therefore holds at most the first five audit records.
            int Billtotalpage = fullBill.Rows.Count;
            int pageindex = 1;
            int pagenum = 0, Endpagenum = 0;
            if (pageindex == 1)
            {
                pagenum = 0;
                Endpagenum = 5;
            }
            else
            {
                pagenum = (pageindex - 1) * 5 - 1;//开始位置
                Endpagenum = 5 * pageindex - 1 + 1;//结尾位置
            }
            if (pagenum > Billtotalpage)
            {
                return andits;
            }
            // This clamps the end to the row count. For example, with 3 rows the loop reads rows 0
            // to 2, and with 0 rows it reads nothing and returns an empty list.
            if (Endpagenum > Billtotalpage)
            {
                Endpagenum = Billtotalpage;
            }
            for (int i = pagenum; i < Endpagenum; i += 1)
            {
                // Each row yields one record, built from its fAuditExplain and fAuditName columns.
                andits.Add(new Andits
                {
                    Reason = fullBill.Rows[i]["fAuditExplain"].ToString(),
                    Auditing = fullBill.Rows[i]["fAuditName"].ToString()
                });
            }
            return andits;

        }

        /// <summary>
        /// 审批发起
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="editionname"></param>
        /// <param name="OperatorId"></param>
        /// <param name="nBillID"></param>
        /// <param name="AudStat"></param>
        /// <param name="AudExplain"></param>
        /// <param name="BillIndexType"></param>
        /// <returns></returns>

        public bool IsReview(string DbName, string STypeID_, string editionname, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode, GetReviewRootObject model)
        {

            DBUtility.PhoneInterface.BasePhoneInterface fi = DBUtility.PhoneInterface.CreatePhoneInterface.CreatePHone(editionname);
            string billtype = CommonDAL.BillTypeSwitch(BillIndexType, DbName);
            if (string.IsNullOrEmpty(billtype.ToString()))
            {
                billtype = BillIndexType;
            }
            // The stored explanation is a fixed label, followed by the first column of the bill
            // table's second row, followed by the caller's text. The bill table must have at least
            // two rows, because Rows[1] throws otherwise.
            AudExplain = string.Concat("点击查看详情", DBUtility.PhoneInterfaceDAL.GetOneBillDAL(fi, DbName, STypeID_, OperatorId, nBillID, billtype).Rows[1][0].ToString(), "", AudExplain);
            // The bool from SaveReviewStatus is returned directly as the outcome of the review.
            return DBUtility.PhoneInterfaceDAL.SaveReviewStatus(fi, DbName, STypeID_, OperatorId, nBillID, AudStat, AudExplain, billtype, strReturnBillCode, model);
        }

        /// <summary>
        /// 判断是否需要审批
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="name"></param>
        /// <param name="OperatorId"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillType"></param>
        /// <param name="AudExplain"></param>
        /// <returns></returns>
        public bool IsAudit(string DbName, string STypeID_, string name, string OperatorId, string BillNumberId, string BillType, string AudExplain)
        {
            DBUtility.PhoneInterface.BasePhoneInterface fi = DBUtility.PhoneInterface.CreatePhoneInterface.CreatePHone(name);
            string billtype = CommonDAL.BillTypeSwitch(BillType, DbName);
            if (string.IsNullOrEmpty(billtype.ToString()))
            {
                billtype = BillType;
            }
            // This uses the same bill-type fallback as above before asking the DAL whether this
            // bill requires an audit.
            return DBUtility.PhoneInterfaceDAL.IsAudit(fi, DbName, STypeID_, OperatorId, BillNumberId, billtype, AudExplain);
        }

        /// <summary>
        /// This overload checks by bill type alone. Unlike the other methods, it passes the
        /// BillTypeSwitch result through with no fallback to the raw type.
        /// </summary>
        public bool IsAudit(string EditionName, string DbName, string Billtype)
        {
            DBUtility.PhoneInterface.BasePhoneInterface fi = DBUtility.PhoneInterface.CreatePhoneInterface.CreatePHone(EditionName);
            string billtype = CommonDAL.BillTypeSwitch(Billtype, DbName);
            return DBUtility.PhoneInterfaceDAL.IsAudit(fi, DbName, billtype);
        }

        public RALMEVEL.HashObject.HashObject GetAuditBillQty(GetAuditBillQty model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface fi = DBUtility.PhoneInterface.CreatePhoneInterface.CreatePHone(ToBasePhone(model));
            // A missing FromTime or ToTime is set to the current year number as text, and this
            // changes the caller's model. When both are missing, both bounds name the same year.
            if (string.IsNullOrEmpty(model.FromTime))
            {
                model.FromTime = DateTime.Now.Year.ToString() + "";
            }
            if (string.IsNullOrEmpty(model.ToTime))
            {
                model.ToTime = DateTime.Now.Year.ToString() + "";
            }
            DataTable dt = DBUtility.PhoneInterfaceDAL.GetAuditBillQty(fi, model);
            // The count table is wrapped in a success reply with code "0".
            return RescInfo.Success("0", "", "", dt);
        }

        /// <summary>
        /// Holds one audit record for IsAndits: the audit explanation in Reason and the auditor's
        /// name in Auditing.
        /// </summary>
        public class Andits
        {
            public string Reason { get; set; }
            public string Auditing { get; set; }
        }
    }
}
