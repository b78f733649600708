/*
 * Reads print-template rows from the BillForPrint table of a named database.
 * GetAllGraspFieldByBillType first calls GetBillTypeID, which looks the bill type up in BasicInfo
 * and falls back to "BillType" when nothing matches. The result is then used as the column to
 * filter on. GetDifBillUserField builds user-field text from BillForPrint rows, but it returns
 * either PubConstant.CLINK_COLOR_WORDS or an empty string.
 */
using System;
using System.Linq;
using System.Data;


namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetAllGraspFieldByBillType(string type, string DBName)
        {
            // The returned ID is placed in the SQL as a column name, not as a value. For example,
            // with no BasicInfo match the query filters on BillType='...'.
            string billTypeID = this.GetBillTypeID(type, DBName);
            string strSQL = "";
            // A null type becomes an empty string, and single quotes are doubled before the value
            // is embedded.
            strSQL = string.Format(@"SELECT {0},BFormat,BillType FROM BillForPrint WHERE {0}='{1}'", billTypeID, (type ?? "").Replace("'", "''"));
            return OperaDB.GetDataTableBySql(DBManager.DBHelperByDBName(DBName), strSQL, CommandType.Text);
        }
        public override string GetDifBillUserField(string DBName)
        {
            string strSQL = "SELECT * FROM BillForPrint" + " WHERE " + "BillForPrint";
            DataTable dt = OperaDB.GetDataTableBySql(DBManager.DBHelperByDBName(DBName), strSQL, CommandType.Text);
            string Result = "";
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string sx = "";
                    if ((dr["BillForPrint"] + "") == "ZUX")
                    {
                        Result = Result + string.Format(@"UserField1;" + (dr["BillForPrint"] == null ? null : dr["BillForPrint"].ToString()) + @"\r\n");
                    }
                    else
                    {
                        if ((dr["BillForPrint"] + "") == "HOR")
                        {
                            sx = PubConstant.CLINK_COLOR_WORDS;
                        }
                        // In the format, {4}{3}{4} wraps the current time in sx. For HOR rows sx
                        // is the color constant; for all other rows it is empty.
                        Result = Result + string.Format(@"UserField1;{0}\r\nUserField2;{1}\r\nUserField3;{2}\r\nUserField4;{4}{3}{4}\r\n", dr["BillForPrint"], dr["BillForPrint"], dr["BillForPrint"], DateTime.Now, sx);
                    }
                }
            }
            // The built text only decides what is returned. No rows gives the constant. With rows,
            // the constant comes back only when the helper's column SQL is longer than 13
            // characters.
            if (Result != "")
            {
                if (DBManager.DBHelperByDBName(DBName).GetDbEnumMsgColumnSql().Length > 13)
                {
                    return PubConstant.CLINK_COLOR_WORDS;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return PubConstant.CLINK_COLOR_WORDS;
            }
        }
        public override string GetBillTypeID(string billType, string DBName)
        {
            string Result = "BillType";
            string strSQL = "";
            if (!string.IsNullOrEmpty(billType))
            {
                // FatherID is fixed to "BillType", and single quotes in billType are doubled.
                strSQL = string.Format(@"select ChildID from BasicInfo where FatherID='{0}'and FatherKeyNo='{1}'", "BillType", billType.Replace("'", "''"));
            }
            if (strSQL.Trim().Length > 0)
            {
                DataTable dt = OperaDB.GetDataTableBySql(DBManager.DBHelperByDBName(DBName), strSQL, CommandType.Text);
                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row's ChildID is used; a DBNull value converts to an
                    // empty string.
                    Result = Convert.ToString(dt.Rows[0]["ChildID"]);
                }
            }
            return Result;
        }
    }
}
