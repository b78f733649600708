using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using DBUtility;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        public void SubmitMoneyBill(SubmitMoneyBillModel smbm, ref string Success, ref string MsgType, ref string Detail)
        {
            if (DbHelperSQL.Exists(DtHelper.GetWebSQLHelper(smbm.DbName).Connection, StringResources.GetString(5651175) + EscapeSqlValue(smbm.BillID) + StringResources.GetString(18361)))
            {
                Success = StringResources.GetString(22585);
                MsgType = StringResources.GetString(28622);
                Detail = StringResources.GetString(5651280);
                return;
            }
            try
            {
                string picturePath = "";
                string querySql = string.Empty;

                string[] sArray = new string[IntConstants.Get(274820)];
                sArray[IntConstants.Get(274824)] = "";
                sArray[IntConstants.Get(274828)] = "";

                DataTable dt = new DataTable();
                querySql = StringResources.GetString(5651305) + EscapeSqlValue(smbm.BillID) + StringResources.GetString(18361);
                dt = DtHelper.GetWebSQLHelper(smbm.DbName).Query(querySql).Tables[IntConstants.Get(274832)];
                if (dt.Rows.Count > IntConstants.Get(274836))
                {
                    sArray[IntConstants.Get(274840)] = Convert.ToString(dt.Rows[IntConstants.Get(274844)][IntConstants.Get(274848)]);
                    sArray[IntConstants.Get(274852)] = Convert.ToString(dt.Rows[IntConstants.Get(274856)][IntConstants.Get(274860)]);
                }

                PublicClassInfo cls = new PublicClassInfo();
                StringBuilder c_sb = new StringBuilder(StringResources.GetString(5651455));

                string[] billValues = new string[IntConstants.Get(274864)];
                billValues[IntConstants.Get(274868)] = StringResources.GetString(5651881);
                billValues[IntConstants.Get(274872)] = EscapeSqlValue(smbm.BillID);
                billValues[IntConstants.Get(274876)] = StringResources.GetString(64599);
                billValues[IntConstants.Get(274880)] = EscapeSqlValue(smbm.BillNumber);
                billValues[IntConstants.Get(274884)] = StringResources.GetString(64599);
                billValues[IntConstants.Get(274888)] = EscapeSqlValue(smbm.BillType);
                billValues[IntConstants.Get(274892)] = StringResources.GetString(5651898);
                billValues[IntConstants.Get(274896)] = EscapeSqlValue(smbm.BillDate);
                billValues[IntConstants.Get(274900)] = StringResources.GetString(64599);
                billValues[IntConstants.Get(274904)] = EscapeSqlValue(smbm.BillID);
                billValues[IntConstants.Get(274908)] = StringResources.GetString(64599);
                billValues[IntConstants.Get(274912)] = EscapeSqlValue(smbm.BillNumber);
                billValues[IntConstants.Get(274916)] = StringResources.GetString(18361);
                c_sb.Append(string.Concat(billValues));

                string[] statusValues = new string[IntConstants.Get(274920)];
                statusValues[IntConstants.Get(274924)] = StringResources.GetString(5651975);
                statusValues[IntConstants.Get(274928)] = EscapeSqlValue(smbm.Status);
                statusValues[IntConstants.Get(274932)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274936)] = EscapeSqlValue(smbm.UserCode);
                statusValues[IntConstants.Get(274940)] = StringResources.GetString(5651992);
                statusValues[IntConstants.Get(274944)] = EscapeSqlValue(smbm.SHTabName);
                statusValues[IntConstants.Get(274948)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274952)] = EscapeSqlValue(smbm.SHTabDescribe);
                statusValues[IntConstants.Get(274956)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274960)] = EscapeSqlValue(smbm.Auditer);
                statusValues[IntConstants.Get(274964)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274968)] = EscapeSqlValue(smbm.LoginUser);
                statusValues[IntConstants.Get(274972)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274976)] = sArray[IntConstants.Get(274980)];
                statusValues[IntConstants.Get(274984)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274988)] = sArray[IntConstants.Get(274992)];
                statusValues[IntConstants.Get(274996)] = StringResources.GetString(222094);
                c_sb.Append(string.Concat(statusValues));

                StringBuilder d_sb = new StringBuilder();
                List<AuditUserList>.Enumerator audits = smbm.AuditUserList.GetEnumerator();
                try
                {
                    while (audits.MoveNext())
                    {
                        AuditUserList audit = audits.Current;
                        d_sb.Append(StringResources.GetString(5652007));

                        string[] auditValues = new string[IntConstants.Get(275000)];
                        auditValues[IntConstants.Get(275004)] = StringResources.GetString(5651881);
                        auditValues[IntConstants.Get(275008)] = EscapeSqlValue(smbm.BillID);
                        auditValues[IntConstants.Get(275012)] = StringResources.GetString(64599);
                        auditValues[IntConstants.Get(275016)] = EscapeSqlValue(audit.UserID);
                        auditValues[IntConstants.Get(275020)] = StringResources.GetString(64599);
                        auditValues[IntConstants.Get(275024)] = EscapeSqlValue(audit.UserName);
                        auditValues[IntConstants.Get(275028)] = StringResources.GetString(5652223);
                        d_sb.Append(string.Concat(auditValues));
                    }
                }
                finally
                {
                    audits.Dispose();
                }

                StringBuilder pic_sb = new StringBuilder();

                if (smbm.PictureList.Count > IntConstants.Get(275032))
                {
                    for (int i = IntConstants.Get(275036); i < smbm.PictureList.Count; i += IntConstants.Get(275088))
                    {
                        int emptyFlag = string.IsNullOrEmpty(smbm.PictureList[i]) ? 1 : 0;
                        if (emptyFlag == IntConstants.Get(275040))
                        {
                            int pictureNo;
                            try
                            {
                                picturePath = ObjectTextFormatter.Format(cls.ReturnElementValue(smbm.PictureList[i], smbm.BillNumber + i.ToString(), smbm.DbName)[IntConstants.Get(275044)]);
                                pic_sb.Append(StringResources.GetString(5652244));

                                string[] pictureValues = new string[IntConstants.Get(275048)];
                                pictureValues[IntConstants.Get(275052)] = StringResources.GetString(5651881);
                                pictureValues[IntConstants.Get(275056)] = EscapeSqlValue(smbm.BillID);
                                pictureValues[IntConstants.Get(275060)] = StringResources.GetString(32659);
                                pictureNo = i + IntConstants.Get(275068);
                                pictureValues[IntConstants.Get(275064)] = pictureNo.ToString();
                                pictureValues[IntConstants.Get(275072)] = StringResources.GetString(499710);
                                pictureValues[IntConstants.Get(275076)] = EscapeSqlValue(picturePath);
                                pictureValues[IntConstants.Get(275080)] = StringResources.GetString(5652410);
                                pic_sb.Append(string.Concat(pictureValues));
                            }
                            catch (Exception ex)
                            {
                                Success = StringResources.GetString(22585);
                                MsgType = StringResources.GetString(134112);
                                pictureNo = i + IntConstants.Get(275084);
                                Detail = StringResources.GetString(5652421) + pictureNo.ToString() + StringResources.GetString(5652432) + ex.Message;
                                return;
                            }
                        }
                    }
                }

                DtHelper.GetWebSQLHelper(smbm.DbName).ExecuteSql(Convert.ToString(c_sb) + Convert.ToString(d_sb) + Convert.ToString(pic_sb));
                Success = StringResources.GetString(22588);
                MsgType = "";
            }
            catch (Exception e)
            {
                Success = StringResources.GetString(22585);
                MsgType = StringResources.GetString(134107);
                Detail = e.Message;
            }
        }

#if false // repeat of EscapeSqlValue in BasePhoneInterface.KHTGoodsStockDisplay.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
