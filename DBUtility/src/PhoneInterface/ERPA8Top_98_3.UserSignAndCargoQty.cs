/*
 * Builds request strings for a phone web API client and returns the DataTables it sends back. Each
 * method turns model fields into a filter, URL query or JSON payload, escapes values with
 * EscapeSql or EscapeJson, and sends the text to the client obtained for model.ServerIP.
 * GetOneUserSignData makes two calls in order, a scalar count returned through its ref parameter
 * and then the rows. GetUserSignDataUserList first runs a count query to choose which subquery to
 * embed.
 */
namespace DBUtility.PhoneInterface
{
    using Model.JsonClass;
    using System;
    using System.Data;
    using System.Text;

    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// Doubles single quotes so a value can sit inside a single-quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Backslashes are escaped before double quotes, so the backslashes added for quotes are
        /// not doubled again; a"b becomes a\"b.
        /// </summary>
        private static string EscapeJson(string value)
        {
            return (value == null) ? null : value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        public override DataTable GetAllCustomerGps(PubInterModel model)
        {
            string str = "";
            // The request body is "json=" followed by the GetCustomerGpsSql text for the "Android"
            // platform, with an empty third argument.
            str = str + this.GetCustomerGpsSql(model.ServerIP, "Android", "", model.UserCode);
            string params_str = string.Format("json=" + str);
            return new PubPhoneOWebApi_Data_EntLib_Method().GetPhoneOWebApi(model.ServerIP).GetDataTable(params_str.ToString(), Encoding.UTF8);
        }

        public override DataTable GetOneUserSignData(GetOneUserSignDataObject model, ref string SignCounts)
        {
            string str = "";
            // A ChannelType of "-1" means no filter, giving "1=1"; any other value filters on
            // Mobile being equal to it.
            if ((model.ChannelType == "-1"))
            {
                str = "1=1";
            }
            else
            {
                str = $"Mobile='{EscapeSql(model.ChannelType)}'";
            }
            // The filter text is JSON-escaped into AddrName. The doubled braces in the format
            // string produce the literal JSON braces.
            string str2 = string.Format("{{\"SysName\":\"SW_PhoneOWebApi_PmSText\",\"AddrName\":\"{1}\",\"UserCode\":\"{0}\",\"Mobile\":\"{2}\"}}", EscapeJson(model.UserCode), EscapeJson(str), EscapeJson(model.Mobile));
            // SignCounts is filled from the scalar call before the rows are fetched. The payload
            // rebuilt on the next line is identical.
            SignCounts = new PubPhoneOWebApi_Data_EntLib_Method().GetPhoneOWebApi(model.ServerIP).GetScalar(str2.ToString()).ToString();
            str2 = string.Format("{{\"SysName\":\"SW_PhoneOWebApi_PmSText\",\"AddrName\":\"{1}\",\"UserCode\":\"{0}\",\"Mobile\":\"{2}\"}}", EscapeJson(model.UserCode), EscapeJson(str), EscapeJson(model.Mobile));
            return new PubPhoneOWebApi_Data_EntLib_Method().GetPhoneOWebApi(model.ServerIP).GetDataTable(str2.ToString(), Encoding.UTF8);
        }

        public override DataTable GetPTypeStockCargoQty(GetPTypeStockCargoQtyObject model)
        {
            string str = string.Empty;
            // Each non-empty field appends its own clause, e.g. a Longitude of 120.1 adds " and
            // LONGITUDE='120.1'".
            if (!string.IsNullOrEmpty(model.Longitude))
            {
                str = str + $" and LONGITUDE='{EscapeSql(model.Longitude)}'";
            }
            if (!string.IsNullOrEmpty(model.Latitude))
            {
                str = str + $" and LATITUDE='{EscapeSql(model.Latitude)}'";
            }
            if (!string.IsNullOrEmpty(model.CustomerID))
            {
                str = str + " and CDEFINE='" + model.CustomerID.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(model.TPTypeCode))
            {
                str = str + " and CDEFINE='" + model.TPTypeCode.Replace("'", "''") + "'";
            }
            // The URL is the base constant, then Latitude, "&Mobile=", Latitude again and "&Sn=",
            // with the clause string appended at the end.
            string[] values = new string[5];
            values[0] = WebAPI_URL.GETPTYPESTOCKCARGOQTYWEB;
            values[1] = EscapeSql(model.Latitude);
            values[2] = "&Mobile=";
            values[3] = EscapeSql(model.Latitude);
            values[4] = "&Sn=";
            string webApi = string.Concat(values) + str;
            return new PubPhoneOWebApi_Data_EntLib_Method().GetPhoneOWebApi(model.ServerIP).GetDataTable(webApi.ToString(), Encoding.UTF8);
        }

        public override DataTable GetStockHasQtyCargoList(GetStockHasQtyCargoList model)
        {
            // Starts from "1=1", and each non-empty field appends "&Name=value'" including the
            // trailing quote, e.g. a Qty of 5 gives "1=1&Qty=5'".
            string str = "1=1";
            if (!string.IsNullOrEmpty(model.Qty))
            {
                str = str + $"&Qty={EscapeSql(model.Qty)}'";
            }
            if (!string.IsNullOrEmpty(model.SCStockID))
            {
                str = str + $"&SCStockID={EscapeSql(model.SCStockID)}'";
            }
            if (!string.IsNullOrEmpty(model.WareHouseId))
            {
                str = str + $"&WareHouseId={EscapeSql(model.WareHouseId)}'";
            }
            if (!string.IsNullOrEmpty(model.BarcodeId))
            {
                // The escaped BarcodeId is placed after "&BarcodeId=", after "&ChannelType=", and
                // once more at the end, with no separator before that last copy.
                string[] values = new string[] { str, "&BarcodeId=", EscapeSql(model.BarcodeId), "&ChannelType=", EscapeSql(model.BarcodeId), "", EscapeSql(model.BarcodeId), "" };
                str = string.Concat(values);
            }
            string webApi = WebAPI_URL.GetStockHasQtyCargoListWeb + str;
            return new PubPhoneOWebApi_Data_EntLib_Method().GetPhoneOWebApi(model.ServerIP).GetDataTable(webApi.ToString(), Encoding.UTF8);
        }

        public override DataTable GetUserSignDataUserList(GetUserSignDataUserListObject model)
        {
            string str = "";
            // The same ChannelType rule as GetOneUserSignData: "-1" means no filter.
            if ((model.ChannelType == "-1"))
            {
                str = "1=1";
            }
            else
            {
                str = $"Mobile='{EscapeSql(model.ChannelType)}'";
            }
            // The escaped UserCode is placed straight after WHERE, so its text serves as the whole
            // count condition.
            string countSql = "SELECT COUNT(*) FROM PM_STUSERINF WHERE " + EscapeSql(model.UserCode);
            PublicClassInfo info = new PublicClassInfo();
            string str2 = "";
            DataTable table = new PubPhoneOWebApi_Data_EntLib_Method().GetPhoneOWebApi(model.ServerIP).GetDataSet(countSql.ToString()).Tables[0];
            // There are three subquery choices. When the count table has rows, the log is limited
            // to STATE1 1 or 2, ISREAD=1, the last two months and the UserCode condition. Admin
            // users get every log row. Anyone else gets STATE1 1 or 2 plus the UserCode condition.
            if ((table.Rows.Count > 0))
            {
                string[] values = new string[] { "(select a.*,(SELECT SIGNNAME FROM dbo.PM_STSIGN WHERE dbo.PM_STSIGN.SIGN_SN=a.SIGN_SN) as SIGNNAME from PM_STSIGNLOG a WHERE a.STATE1 IN ('1','2') and a.`ISREAD`=1 and ", EscapeSql(model.UserCode), " and a.STIME>DATE_ADD(CURDATE(),INTERVAL -2 MONTH) and ", EscapeSql(model.UserCode), ")" };
                str2 = string.Format(string.Concat(values));
            }
            else if (info.IsAdminUser(model.ServerIP, model.UserCode))
            {
                str2 = string.Format("(select a.*,(SELECT SIGNNAME FROM dbo.PM_STSIGN WHERE dbo.PM_STSIGN.SIGN_SN=a.SIGN_SN) as SIGNNAME from PM_STSIGNLOG a)");
            }
            else
            {
                str2 = "(select a.*,(SELECT SIGNNAME FROM dbo.PM_STSIGN WHERE dbo.PM_STSIGN.SIGN_SN=a.SIGN_SN) as SIGNNAME from PM_STSIGNLOG a WHERE a.STATE1 IN ('1','2') and " + EscapeSql(model.UserCode) + ")";
            }
            // The chosen subquery becomes the derived table temp, with the Mobile filter in {0}
            // and AddrName in {1}. Each row comes back as one concatenated column: a year-padded
            // date, a weekday name, the month-day and the time, then the fields, separated by
            // '#SWLINE#'. Rows are ordered by STIME, newest first.
            string credentials = string.Format("{{\"ClassName\":\"SW_PhoneOWebApi_PmSText.GetUserSignDataUserList\",\"Para\":{{\"jsonPara\":{{\"SysName\":\"SW_PhoneOWebApi_PmSText\",\"AddrName\":\"{1}\",\"SqlSentence\":\"SELECT Dataid,local_sn,Sign_SN,concat(lpad(date_format(STIME,'%Y-'),17,' '),(case WEEKDAY(STIME) when '0' then '周一' when '1' then '周二' when '2' then '周三' when '3' then '周四' when '4' then '周五' when '5' then '周六' when '6' then '周日' end),lpad(date_format(STIME,' %m-%d'),6,' '),  LPAD(DATE_FORMAT(STIME,' %H:%i:%s'),10,' '),  case when UserState2='-1' then '123' else 'Null' end,'#SWLINE#',User_SN,'#SWLINE#',UserName,'#SWLINE#',Mobile,'#SWLINE#',User_SN,'#SWLINE#',UserName,'#SWLINE#',Mobile,'#SWLINE#',(CASE WHEN `SignAddr` !='' THEN `SignAddr` ELSE IFNULL(`COOR_SCOPENAME`,'') END),'#SWLINE#',`SignNote`,'#SWLINE#',IFNULL(`ATTACH1`,'Null'),'#SWLINE#',Position_Name,'#SWLINE#',UserCode,'#SWLINE#',SIGNNAME,'#SWLINE#',IFNULL(IframeUrl,'Null'),'#SWLINE#',IFNULL(CoorType,0),'#SWLINE#',IFNULL(STATE1,0),'#SWLINE#',CASE WHEN ISNULL(SignAddr) THEN (CASE WHEN ISNULL(Parentorder) THEN ISNULL(AddrRemark) ELSE CONCAT(AddrRemark,LPAD(Parentorder,3,0)) END) ELSE SignAddr END FROM " + EscapeJson(str2) + " AS temp WHERE {0} ORDER BY STIME DESC\"}}}}}}", EscapeJson(str), model.AddrName);
            return new PubPhoneOWebApi_Data_EntLib_Method().GetPhoneOWebApi(model.ServerIP).GetDataTable(credentials.ToString(), Encoding.UTF8);
        }
    }
}
