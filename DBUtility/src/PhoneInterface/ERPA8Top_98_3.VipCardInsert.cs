/*
 * Registers a member card. InsertVipCard sends the customer fields as named parameters to the
 * stored procedure P_Procedure_Handle. If that returns one row or fewer, it runs a T_Cus_Security
 * statement built by P_ERPA8_Con.Assemble_UpdateSQL_Key instead. It returns a fixed success text
 * when no result message comes back, the message otherwise, or a fixed failure text on any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            Dictionary<string, object> d = new BaseExecuteProcedures().GetSqlParameters();    
            Dictionary<string, object> d2 = new BaseExecuteProcedures().GetSqlParameters();    
            DataTable dtResult = new DataTable();

            String strMsg = String.Empty;
            // The customer type code defaults to 4 and becomes 3 only when Name is exactly "散客".
            int type = 4;
            try
            {
                if(back.Name != null && back.Name.Equals("散客"))
                    type = 3;

                d2.Add("CmdType", 1);
                d2.Add("Fd_Cusname", back.Name);
                d2.Add("Fd_Sex", back.Sex);
                d2.Add("Fd_Mobile", back.Mobile);
                // Only the day-of-month part of Birthday is passed.
                d2.Add("Fd_Birthday", back.Birthday.Day);
                d2.Add("Fd_Address", "");
                d2.Add("Fd_Email", "");
                d2.Add("Fd_Idcard", back.IdCard);
                d2.Add("Fd_RecommonCusname", "");
                d2.Add("Fd_Startdate", System.DateTime.Now.ToString("yyyy-MM-dd"));
                d2.Add("Fd_Typecode", type);
                d2.Add("Fd_Cardid", back.Cardid);
                d2.Add("OutId", back.OuterId);
                d2.Add("Fd_Accountcode", back.AccountCode);

                string operate = "0";
                // Fd_Operate is "1" only when IsRecognize is exactly "1"; otherwise "0".
                if (string.Equals(back.IsRecognize, "1"))
                {
                    operate = "1";
                }

                d2.Add("Fd_Operate", operate);
                d2.Add("Fd_Groupcode", "");
                d2.Add("Fd_Reservedate", "");
                d2.Add("Fd_Reservetime", "");
                d2.Add("Fd_Popedomcode", 0);
                
                // A failure in the procedure is swallowed, leaving dtResult as an empty table, so
                // control moves to the fallback branch.
                try
                {
                    dtResult = SqlHelper.GetDataTable(SqlHelper.GetConnection(DbName), "P_Procedure_Handle", d2);
                }
                catch
                { }
                strMsg = "";
                // With more than one row, the trimmed TAB_RESULT_MESSAGE from the first row
                // becomes the message.
                if (dtResult.Rows.Count > 1)
                {
                    strMsg = dtResult.Rows[0]["TAB_RESULT_MESSAGE"].ToString().Trim();
                }
                else
                {
                    // The keys array alternates parameter names and values. The last name,
                    // "@Fd_Labelid", has no value after it.
                    string[] keys = new string[5];
                    keys[0] = "@Fd_Cusname";
                    keys[1] = back.Name;
                    keys[2] = "@Fd_Cardid";
                    keys[3] = back.Cardid;
                    keys[4] = "@Fd_Labelid";
                    string strSQL = P_ERPA8_Con.Assemble_UpdateSQL_Key("T_Cus_Security", keys);
                    DataTable dt1 = SqlHelper.GetDataTable(SqlHelper.GetConnection(DbName), CommandType.Text, strSQL, null);
                    if (dt1.Rows.Count > 1)
                    {
                        strMsg = dt1.Rows[0]["TAB_RESULT_MESSAGE"].ToString();
                    }
                    else
                    {
                        strMsg = "";
                    }
                }
                // An empty or whitespace-only message is treated as success.
                if (strMsg.Trim().Equals(""))
                {
                    return "操作成功！";
                }
                else
                {
                    dtResult.Dispose();
                    return strMsg;
                }
            }
            catch
            {
                return "建档失败，请验证输入内容的正确性! ";
            }
        }
    }
}
