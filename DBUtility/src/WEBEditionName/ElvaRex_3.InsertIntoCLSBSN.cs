/*
 * Builds a SQL batch for one bill row and returns it without running it. The protocol text depends
 * on the bill type, and the text arguments pass through EscapeSqlText. The two formatted
 * statements are then joined into the returned string.
 */
using System;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override string InsertIntoCLSBSN(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight, string loginid)
        {
            
            string result = "";
            string protocol;
            // The bill type is compared before it is passed through EscapeSqlText, so the
            // comparison sees the caller's original value.
            if(billType==StringResources.GetString(24413))
                 protocol = StringResources.GetString(209706);
            else
                 protocol = StringResources.GetString(209560);
            billType = EscapeSqlText(billType);
            accountBill = EscapeSqlText(accountBill);
            billID = EscapeSqlText(billID);
            guid = EscapeSqlText(guid);
            volume = EscapeSqlText(volume);
            weight = EscapeSqlText(weight);
            // priority and rowNum are ints and are formatted directly into the template.
            result += string.Format(StringResources.GetString(1006192),
                                    protocol,
                                    billType,
                                    accountBill,
                                    billID,
                                    guid,
                                    priority,
                                    rowNum,
                                    volume,
                                    weight);
            // The inner Format fills the resource template. Its result then serves as the format
            // string of an outer Format with no arguments. That outer call turns doubled braces
            // into single ones and throws FormatException if the filled text still contains a
            // placeholder brace.
            result += string.Format(string.Format(StringResources.GetString(2620295),
                                    billID,
                                    billType,
                                    guid,
                                    priority,
                                    billID,
                                    billType,
                                    billType,
                                    accountBill,
                                    billID,
                                    guid,
                                    priority,
                                    loginid,
                                    DateTime.Now.ToString(StringResources.GetString(64649)),
                                    protocol,
                                    billID));
            return result;
        }
    }
}
