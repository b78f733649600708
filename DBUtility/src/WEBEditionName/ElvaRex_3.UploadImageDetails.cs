/*
 * Looks up uploaded-image records by customer, employee, type or date, and reads the company name
 * to set a mode flag. Each lookup builds a pipe-separated key=value string and passes it through
 * the two parametersSplit overloads, first from string to array and then from array back to one
 * string. The result goes to a stored procedure picked by index from PublicMD.WebServiceSPName(),
 * run on the connection string PublicMD.WebServiceConnString gives for DbName. The "0"-or-other
 * choice of source table is copied into each method, so renaming a table means editing every copy.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web;
namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// choosetype "0" selects T_JYHSPBASE and any other value, including "" or "1", selects
        /// T_CUSPIC; a null choosetype throws on the Equals call. For example, BTYPEID "C7" with
        /// choosetype "1" yields FStatus=2|FTableName=T_CUSPIC|cusid=C7|searchType=1, sent to
        /// procedure index 11.
        /// </summary>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            string TableName = "";
            if (choosetype.Equals("0"))
            {
                TableName = "T_JYHSPBASE";
            }
            else
            {
                TableName = "T_CUSPIC";
            }
            string[] conditionArry = parametersSplit("FStatus=2|FTableName=" + TableName + "|cusid=" + BTYPEID + "|searchType=1");
            string Parameters = parametersSplit(conditionArry);
            DataTable dt = DBHelperSQLP.GetDataTable(PublicMD.WebServiceConnString(DbName), PublicMD.WebServiceSPName()[11], Parameters);
            return dt;
        }
        /// <summary>
        /// Follows the same steps as GetImageByCusDETAIL, but sends the id under the key empid to
        /// procedure index 12.
        /// </summary>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            string TableName = "";
            if (choosetype.Equals("0"))
            {
                TableName = "T_JYHSPBASE";
            }
            else
            {
                TableName = "T_CUSPIC";
            }
            string[] conditionArry = parametersSplit("FStatus=2|FTableName=" + TableName + "|empid=" + ETYPEID + "|searchType=1");
            string Parameters = parametersSplit(conditionArry);
            DataTable dt = DBHelperSQLP.GetDataTable(PublicMD.WebServiceConnString(DbName), PublicMD.WebServiceSPName()[12], Parameters);
            return dt;
        }
        /// <summary>
        /// Follows the same steps again, with the key typeid and procedure index 13.
        /// </summary>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string TableName = "";
            if (choosetype.Equals("0"))
            {
                TableName = "T_JYHSPBASE";
            }
            else
            {
                TableName = "T_CUSPIC";
            }
            string[] conditionArry = parametersSplit("FStatus=2|FTableName=" + TableName + "|typeid=" + TYPEID + "|searchType=1");
            string Parameters = parametersSplit(conditionArry);
            DataTable dt = DBHelperSQLP.GetDataTable(PublicMD.WebServiceConnString(DbName), PublicMD.WebServiceSPName()[13], Parameters);
            return dt;
        }
        /// <summary>
        /// Unlike the three lookups above, the condition string has no searchType entry and ends at
        /// opdate=Date; it goes to procedure index 24.
        /// </summary>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string TableName = "";
            if (choosetype.Equals("0"))
            {
                TableName = "T_JYHSPBASE";
            }
            else
            {
                TableName = "T_CUSPIC";
            }
            string[] conditionArry = parametersSplit("FStatus=2|FTableName=" + TableName + "|opdate=" + Date + "");
            string Parameters = parametersSplit(conditionArry);
            DataTable dt = DBHelperSQLP.GetDataTable(PublicMD.WebServiceConnString(DbName), PublicMD.WebServiceSPName()[24], Parameters);
            return dt;
        }


        /// <summary>
        /// pagetype "1" to "4" becomes FormFlag with the same digit, and dateType picks the table
        /// the way choosetype does above. For example, id "88", dateType "0" and pagetype "3" give
        /// searchType=30|dateType=T_JYHSPBASE|num=88|FormFlag=3, sent to procedure index 14. Any
        /// other pagetype leaves the string empty, and it is still passed to parametersSplit and
        /// the procedure.
        /// </summary>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            string sql = string.Empty;
            if (pagetype.Equals("1"))
            {
                string documentType = "";
                if (dateType.Equals("0"))
                {
                    documentType = "T_JYHSPBASE";
                }
                else
                {
                    documentType = "T_CUSPIC";
                }
                sql = "searchType=30|dateType=" + documentType + "|num=" + id + "|FormFlag=1";
            }
            else if (pagetype.Equals("2"))
            {
                string documentType = "";
                if (dateType.Equals("0"))
                {
                    documentType = "T_JYHSPBASE";
                }
                else
                {
                    documentType = "T_CUSPIC";
                }
                sql = "searchType=30|dateType=" + documentType + "|num=" + id + "|FormFlag=2";
            }
            else if (pagetype.Equals("3"))
            {
                string documentType = "";
                if (dateType.Equals("0"))
                {
                    documentType = "T_JYHSPBASE";
                }
                else
                {
                    documentType = "T_CUSPIC";
                }
                sql = "searchType=30|dateType=" + documentType + "|num=" + id + "|FormFlag=3";
            }
            else if (pagetype.Equals("4"))
            {
                string documentType = "";
                if (dateType.Equals("0"))
                {
                    documentType = "T_JYHSPBASE";
                }
                else
                {
                    documentType = "T_CUSPIC";
                }
                sql = "searchType=30|dateType=" + documentType + "|num=" + id + "|FormFlag=4";
            }
            string[] conditionArry = parametersSplit(sql);
            string Parameters = parametersSplit(conditionArry);
            DataTable dt = DBHelperSQLP.GetDataTable(PublicMD.WebServiceConnString(DbName), PublicMD.WebServiceSPName()[14], Parameters);
            return dt;
        }
        /// <summary>
        /// Returns true only when the first compmain row's FCompName contains either of two fixed
        /// name fragments, compared case-sensitively; an empty or null result gives false.
        /// </summary>
        public override bool isHighModle(string DbName)
        {
            // DbName is wrapped in square brackets with each "]" doubled, so a name containing "]"
            // stays one quoted identifier.
            string sql = "select  * From [" + DbName.Replace("]", "]]") + "].dbo.compmain";
            DataTable dt = DBHelperSQLP.GetDataTable(PublicMD.WebServiceConnString(DbName), CommandType.Text, sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["FCompName"].ToString().Contains("soldadex") || dt.Rows[0]["FCompName"].ToString().Contains("ralroren"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }
}
