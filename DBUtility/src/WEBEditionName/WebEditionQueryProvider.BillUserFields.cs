/*
 * Two overrides on the partial query provider that read bill configuration tables through
 * DBMapping. One turns each user-field row stored under a fixed BillTypeValue list into an UPDATE
 * statement, runs them as one batch and maps the outcome to a bill type constant. The other looks
 * up the BillTypeID mapped to a DIFBillTypeID, falling back to "YC".
 */
using DBUtility;
using System;
using System.Data;
using System.Linq;
namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 进库通知单必填参数，默认值设置
        /// </summary>
        public override string GetDifBillUserField(string DBName)
        {
            // The filter compares BillTypeValue with the whole comma-separated list as one
            // literal, so only rows storing exactly that string match.
            string UserIDBill = "select BillTypeValue,BillUserField from Bill_DifBillUserField where BillTypeValue='BillTypeID1,BillTypeID,BillCode,BillDate,JHDWID,ZLDWID,CargoPropertyID,CRKSLX,AuditingDate'";
            DataTable dt = DBMapping.Query(new DBMapping().GetConnStr(DBName), UserIDBill).Tables[0];
            string BillUserField = "";
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Case-sensitive match; for these rows only DocumentSID is updated, set to the
                    // field's own value.
                    if (dr["BillUserField"].ToStrValue().Equals("johomedocument"))
                    {
                        BillUserField += string.Format("update Bill_DifBillUserField set DocumentSID='" + (dr["BillUserField"] == null ? null : dr["BillUserField"].ToStrValue()) + "' where BillUserField='" + dr["BillUserField"].ToStrValue().Replace("'", "''") + "' and BillTypeValue='" + dr["BillTypeValue"].ToStrValue().Replace("'", "''") + "';");
                    }
                    else
                    {
                        string type = "";
                        // BillTypeID becomes the YCKTZD constant only for billtypeid1; every other
                        // row writes an empty BillTypeID.
                        if (dr["BillUserField"].ToStrValue().Equals("billtypeid1"))
                        {
                            type = Const_Value.BillTypeID_YCKTZD;
                        }
                        string userField = dr["BillUserField"].ToStrValue().Replace("'", "''");
                        string typeValue = dr["BillTypeValue"].ToStrValue().Replace("'", "''");
                        // Each statement is keyed on the row's own values with quotes doubled,
                        // stamps AuditingDate with local time, and ends in ';' so all rows run as
                        // one batch.
                        BillUserField += string.Format("update Bill_DifBillUserField set BillUserField='{0}',BillTypeValue='{1}',DocumentSID='{2}',AuditingDate='{3}',BillTypeID='{4}' where BillUserField='{0}' and BillTypeValue='{1}';", userField, typeValue, userField, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), type.Replace("'", "''"));
                    }
                }
            }
            if (!string.IsNullOrEmpty(BillUserField))
            {
                // A positive affected-row count maps to CRKTZTC, zero to YCKTZD.
                if (DBMapping.ExecuteSql(new DBMapping().GetConnStr(DBName), BillUserField) > 0)
                {
                    return Const_Value.BillTypeID_CRKTZTC;
                }
                else
                {
                    return Const_Value.BillTypeID_YCKTZD;
                }
            }
            else
            {
                // No matching rows means nothing is executed and CRKTZTC is returned.
                return Const_Value.BillTypeID_CRKTZTC;
            }
        }

        /// <summary>
        /// 按单证类型取得单证类型ID
        /// </summary>
        public override string GetBillTypeID(string billType, string DBName)
        {
            // Returned unchanged when billType is null or empty or no mapping row exists.
            string BillTypeID = "YC";
            string BillTypeSql = "";
            if (!string.IsNullOrEmpty(billType))
            {
                BillTypeSql = "select BillTypeID from Bill_DifBillType where DIFBillTypeID='" + billType.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(BillTypeSql))
            {
                DataTable dt = DBMapping.Query(new DBMapping().GetConnStr(DBName), BillTypeSql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // With several matches, whichever row the query returns first is used.
                    BillTypeID = dt.Rows[0]["BillTypeID"].ToStrValue();
                }

            }
            return BillTypeID;
        }
    }
}
