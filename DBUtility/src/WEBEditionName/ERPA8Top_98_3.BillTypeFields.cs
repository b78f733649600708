/*
 * Reads field-layout rows from t_GraspField over the MicroOrder connection of the named database,
 * and maps a bill type name to its numeric ID through the BillType table.
 * GetAllGraspFieldByBillType calls GetBillTypeID first and filters on that ID. An empty or unknown
 * name falls back to ID 2001. GetDifBillUserField joins text built from the field rows into one
 * command, runs it, and returns a status message.
 */
using System;
using System.Data;
using Model;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {

        /// <summary>
        /// 根据类型获取所有单据格式
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public override DataTable GetAllGraspFieldByBillType(string type,string DBName)
        {
            // The ID is "2001" when the type is empty or has no BillType row, so the filter below
            // always carries an ID.
            string strBillTypeID = GetBillTypeID(type, DBName);
            string strWhere ="";

            // A null type becomes '' after quote doubling. The ID goes in unquoted, since it comes
            // from the database or the fixed default.
            strWhere = string.Format(" and billtypeid={0} and billtype='{1}'", strBillTypeID, (type ?? "").Replace("'", "''"));

            // Only rows with Disable=1 and the GenericSetUpA8 alias are returned, in ascending
            // TabIndex order.
            return SqlHelper.ExecuteDataTable(DBUtility.SqlHelperParameterCache.GetDBConnection(DBName, DatalConection.MicroOrder), CommandType.Text, "select a.ID,a.BillType,a.UserID,a.FieldName,a.Caption,a.default1,a.Width,a.Visible,a.TabIndex,a.Format,a.Edit," +
              "a.Lookup from t_GraspField a where a.Disable=1 and a.Alise='GenericSetUpA8' " + strWhere + " order by TabIndex asc");
        }

        public override string GetDifBillUserField(string DBName)
        {
            DataTable dt = SqlHelper.ExecuteDataTable(DBUtility.SqlHelperParameterCache.GetDBConnection(DBName, DatalConection.MicroOrder), CommandType.Text, "select FieldName,Caption,Width,Visible,TabIndex,Format,Edit,Lookup,DifBillUser from t_GraspField where t_GraspField.Disable=1 and t_GraspField.Alise='GenericSetUpA8'");
            string difBills = "";
            if (dt.Rows.Count>0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // A DBNull value turns into "" here, so it takes the else branch.
                    if (dr["DifBillUser"].ToString()=="1")
                    {
                        difBills += string.Format("根据" + Convert.ToString(dr["FieldName"]) + "启用是否收款");
                    }
                    else
                    {
                        string strWhereDif = "";
                        // For a visible field, " and Visible=0" is appended as the row's last
                        // piece.
                        if (dr["Visible"].ToString()=="1")
                        {
                            strWhereDif = " and Visible=0";
                        }
                        // Each row adds its field name, caption, visible flag and the current
                        // local time as yyyy-MM-dd HH:mm:ss, joined by the fixed separators.
                        difBills += string.Format("{0}¨³启用是否收款¨¬{1}¨¬{2}¨¬{3}¨¬{4}",dr["FieldName"],
                            dr["Caption"],dr["Visible"],DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),strWhereDif);
                    }
                }
            }

            // When there are no rows, nothing is executed and the success message is returned.
            if (!string.IsNullOrEmpty(difBills))
            {
                // All the appended text runs as one command. Success is reported only if it
                // affects at least one row.
                if (SqlHelper.ExecuteNonQuery(DBUtility.SqlHelperParameterCache.GetDBConnection(DBName, DatalConection.MicroOrder), CommandType.Text, difBills) > 0)
                {
                    return "启用是否收款";
                }
                else
                {
                    return "启用是否收款失败";
                }
            }
            return "启用是否收款";
        }

        /// <summary>
        /// 根据类型类型获取ID
        /// </summary>
        /// <param name="billType"></param>
        /// <returns></returns>
        public override string GetBillTypeID(string billType, string DBName)
        {
            string strBillTypeID = "2001";
            string strWhere = "";
            if (!string.IsNullOrEmpty(billType))
            {
                strWhere = "ChName='" + billType.Replace("'", "''") + "'";
            }
           
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The name is quoted with its single quotes doubled. For example, O'K becomes
                // 'O''K'.
                DataTable dt = SqlHelper.ExecuteDataTable(DBUtility.SqlHelperParameterCache.GetDBConnection(DBName, DatalConection.MicroOrder), CommandType.Text, "select iBillTypeID from BillType where " + strWhere + "");
                if (dt.Rows.Count>0)
                {
                    // When several rows share the name, only the first row's ID is used.
                    strBillTypeID = dt.Rows[0]["iBillTypeID"].ToString();
                }
            }

            return strBillTypeID;
        }

    }
}
