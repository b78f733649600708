/*
 * Overrides two IxreDex_12_8 queries that read and update the VoucherProc table. They use the
 * current connection string and a database name that PrjPub derives from DBName. Each method first
 * runs Proc_GetAllGraspFieldByBillType, and when the first cell of the result is zero it passes
 * the call unchanged to the base class. Otherwise, GetAllGraspFieldByBillType selects voucher
 * rows, under display aliases, that are filtered by the bill type's user-field condition.
 * GetDifBillUserField stamps bill numbers into the nvcValue column and returns a SQL predicate
 * that is always true or always false, depending on whether that update succeeded.
 */
using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    class MITEDEX_12_8:IxreDex_12_8
    {
        public override System.Data.DataTable GetAllGraspFieldByBillType(string type, string DBName)
        {
            string Select = "";
            Select = string.Format("Proc_GetAllGraspFieldByBillType");//默认条件
            System.Data.DataTable dtControl = CommonDB.GetDataTable(PrjPub.CurrentNewConnectString(), PrjPub.GetDBNameK3ByDBNameNew(DBName), Select);//获取已设置的字段
            // Expects the procedure to return at least one row. A zero in the first cell sends the
            // call to the base implementation.
            if (Convert.ToInt32(dtControl.Rows[0][0]) == 0)
            {

                return base.GetAllGraspFieldByBillType(type, DBName);
            }
            else
            {
                string BillSub = GetBillUserFieldByBillType(type, DBName);
                string Where = " Where " + BillSub + " ";
                // {1} is the bill type with single quotes doubled, so O'K becomes 'O''K' inside
                // the not in list, and a null type becomes ''. {2} follows the alias t directly,
                // which gives ") t Where <filter>".
                Select = string.Format("Select * from  "
                + " (select FInterID as '源单Id',FBillno as  '源单号',FCostRate,FAuditorId,FDate as '审核日期',FExplanation as '摘要',FItemIdName as '会计科目',FDeptIdName as '部门',FInCurIdName  as '币别',FInFcAmountAll as '借',FOutFcAmountAll as '贷', FObectIdName as '往来单位',FParentIDName as '财务摘要',FCustCode as '客户号',FCodeparentIDName as '凭证大类',FOpenCode1Name as '核算项目1',FOpenCode2Name as '核算项目2',FOpenCode3Name as '核算项目3',FOpenCode4Name as '核算项目4',FOpenCode5Name as '核算项目5'"
                + " from VoucherProc where FType not in ('{1}')) t{2}", BillSub, (type ?? "").Replace("'", "''"), Where);
                return CommonDB.GetDataTable(PrjPub.CurrentNewConnectString(), PrjPub.GetDBNameK3ByDBNameNew(DBName), Select);
            }
        }
        public override string GetDifBillUserField(string DBName)
        {
            string Select = "";
            Select = string.Format("Proc_GetAllGraspFieldByBillType");
            System.Data.DataTable dtControl = CommonDB.GetDataTable(PrjPub.CurrentNewConnectString(), PrjPub.GetDBNameK3ByDBNameNew(DBName), Select);

            // This is the same gate as in GetAllGraspFieldByBillType: a zero means the base class
            // produces the filter.
            if (Convert.ToInt32(dtControl.Rows[0][0]) == 0)
            {
                return base.GetDifBillUserField(DBName);
            }
            // Only the first two end up in the query, as the columns that must not be null.
            string sdFInTerID = "FInterId";
            string FBillNo = "FBillNo";
            string FinRgl = "@FinRgl";
            string FPlanType = "@FPlanType";
            string FPlanDate = "@FPlanDate";
            string FItemID = "@FItemID";
            string FDeptID = "@FDeptID";
            string SqlFormat = "Select *,Convert(nvarchar(1000),'') as 'nvcValue' from VoucherProc where FType not in ('PT_ThreeCostCAP','PT_ThreeCostBAC') and FKeyID <> '' and {0} is not null and {1} is not null";
            string Sql = string.Format(SqlFormat, sdFInTerID, FBillNo, FinRgl, FPlanType, FPlanDate, FItemID, FDeptID);

            // Each row also carries an empty nvcValue column of up to 1000 characters, but the
            // loop reads only FaccountTypeText, FKeyID, FBillNo and FType.
            System.Data.DataTable dt = CommonDB.GetDataTable(PrjPub.CurrentNewConnectString(), PrjPub.GetDBNameK3ByDBNameNew(DBName), Sql);
            string nvcValue = "";
            if (dt.Rows.Count > 0)
            {
                // The statements are joined into one batch string, which runs in a single call
                // after the loop.
                foreach (DataRow dr in dt.Rows)
                {
                    // For rows of this account type, nvcValue is cleared on every row with that
                    // FKeyID, whatever their FType.
                    if (dr["FaccountTypeText"].ToString() == "1")
                    {
                        nvcValue = nvcValue + string.Format(" update VoucherProc set nvcValue='' where FKeyID='" + dr["FKeyID"].ToString().Replace("'", "''") + "' ");
                    }
                    else
                    {
                        string FlagValue = "";
                        if (dr["FType"].ToString() == "0")
                        {
                            // Only for FType 0 does the update also require a non-empty FKeyID.
                            FlagValue = " and FKeyID <> ''";
                        }
                        // For example, FKeyID K1, FBillNo B'7 and FType 2 give: update VoucherProc
                        // set nvcValue='B''7',FDate='<now>' where FKeyID='K1' and FType='2'. FDate
                        // is the local time when the batch is built, to the second.
                        nvcValue = nvcValue + string.Format(" update VoucherProc set nvcValue='{1}',FDate='{3}' where FKeyID='{0}' and FType='{2}'{4} ",
                            dr["FKeyID"].ToString().Replace("'", "''"),
                            dr["FBillNo"].ToString().Replace("'", "''"),
                            dr["FType"].ToString().Replace("'", "''"),
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            FlagValue);
                    }
                }
            }
            // The result is a predicate that the caller can splice into a WHERE clause: 1=1
            // matches every row and 1=2 matches none. With nothing to update, the method reports
            // success.
            if (!string.IsNullOrEmpty(nvcValue))
            {
                // 1=2 is returned only when the batch reports zero affected rows.
                if (CommonDB.ExecuteSql(PrjPub.CurrentNewConnectString(), PrjPub.GetDBNameK3ByDBNameNew(DBName), nvcValue) > 0)
                {
                    return " 1=1 ";
                }
                else
                {
                    return " 1=2 ";
                }
            }
            else
            {
                return " 1=1 ";
            }
        }

        /// <summary>The bill type's own user-field filter (the outer WHERE of the grasp-field query); its text is not in this repository.</summary>
        private string GetBillUserFieldByBillType(string type, string DBName)
        {
            return NotInRepository.Text("MITEDEX_12_8.GetBillUserFieldByBillType");
        }
    }
}
