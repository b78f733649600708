/*
 * Reads and acts on a bill's approval state through the ERP connection for a database name.
 * IsAndits runs a concatenated query and rewrites the approvecod column of the first row to one
 * piece of the approval chain. IsAudit first calls an audit-permission function; unless that
 * function reports the modify status, it calls the user-audit stored procedure and returns that
 * helper's boolean result.
 */
using System;
using System.Data;
using System.Text;

using System.Data.SqlClient;

using Holders;


namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {

        override public DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {

            // Only the slots set below hold text; the rest stay null, which string.Concat treats
            // as empty, and the array must reach index 11.
            string[] tableArray = new string[PhoneInterfaceIDList.Top_9803_T1 + PhoneInterfaceIDList.Top_9803_T2 + PhoneInterfaceIDList.Top_9803_T3];
            tableArray[1] = StringResources.GetString(7208550);
            // BillNumberId, BillIndexType and OperatorId are joined into the query text as given.
            tableArray[2] = BillNumberId;
            tableArray[5] = StringResources.GetString(1021806);
            tableArray[6] = BillIndexType;
            tableArray[7] = StringResources.GetString(7208934);
            tableArray[10] = OperatorId;
            tableArray[11] = StringResources.GetString(396578);

            string sql = string.Concat(tableArray);
            DataTable dt = new DataTable();
            dt = DbHelperSQL.Query(ERPConfig(DbName), sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                // The code cuts out the part of approvecod that runs from the marker plus finalcod
                // (shifted by a constant offset) up to the next end marker. It splits that part on
                // one character, and one piece replaces approvecod in the first row only.
                string finalcod = Convert.ToString(dt.Rows[0]["finalcod"]);
                string approve = Convert.ToString(dt.Rows[0]["approvecod"]);
                int start = approve.IndexOf(StringResources.GetString(4589429) + finalcod) + IntConstants.Get(306272);
                int end = approve.IndexOf(StringResources.GetString(4589432), start);
                approve = approve.Substring(start, end - start);
                string cnn = approve;
                // Any slot of the separator array that is not set here holds '\0', which Split
                // also treats as a separator.
                char[] con = new char[IntConstants.Get(306276)];
                con[IntConstants.Get(306280)] = (char)IntConstants.Get(306284);
                string[] parts = cnn.Split(con);
                dt.Rows[0]["approvecod"] = parts[IntConstants.Get(306292)];
            }
            return dt;
        }

        override public bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType, string AudExplain)
        {
            bool returnStatus = false;
            string function = string.Empty;
            // Quotes in BillType and BillNumberId are doubled so each stays inside its literal,
            // and a null becomes empty.
            function = "ST_ISEXECUTEAUDITPER" + "('" + (BillType ?? "").Replace("'", "''") + "','" + (BillNumberId ?? "").Replace("'", "''") + "')";
            // When the function's result converts to the modify status, the stored procedure is
            // skipped and false is returned.
            if (Comm.StringToIntB(FunctionValues(ERPConfig(DbName), function)) == (int)UserAuditStatus.OModify)
            {
                return false;
            }

            // Each parameter size is the value's Length, so OperatorId, BillNumberId and BillType
            // must be non-null at this point.
            IDataParameter[] parameters = {
					            DbHelperSQL.MakeInParam(InAudOperatorID, (DbType)SqlDbType.NVarChar, OperatorId.Length, OperatorId), //操作员ID 
                                DbHelperSQL.MakeInParam("@BillNumberId", (DbType)SqlDbType.NVarChar, BillNumberId.Length, BillNumberId), //单据号
                                DbHelperSQL.MakeInParam("@BillName", (DbType)SqlDbType.NVarChar, BillType.Length, BillType)};

            if (IsProExistsNoHaveExtPara(ERPConfig(DbName), "UP_ST_USERAUDIT", parameters))
            {
                returnStatus = true;
            }
            else
            {
                returnStatus = false;
            }

            return returnStatus;
        }
    }
}
