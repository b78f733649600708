/*
 * Saves a customer's code, short name and price column into a database table, choosing between an
 * insert and an update, and maps price-type codes to price column names. UpdateOldBtype builds its
 * column names with string_FormatString. It looks up existing rows by the code column, then builds
 * either an INSERT that also fills a new GUID, two timestamps and a default GPS value, or an
 * UPDATE keyed on vPcode. It reports success from the affected-row count. preprice is a separate
 * lookup that turns a document type, a unit kind and a sale or purchase price code into a column
 * name string.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Model;
using System.Web.UI;
using System.Xml.XPath;
using Ionic.Zlib;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SQLite;
using System.Dynamic;
using System.Windows;
using System.Security.Principal;
using System.Management;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 更新往来单位基本属性
        /// </summary>
        /// <param name="cus"></param>
        public override bool UpdateOldBtype(BelratorUpdateCustomerObject cus)
        {
            // These three column-name strings are used in both the INSERT column list and the
            // UPDATE SET clause, so the value order below must match them.
            string btypecodestr = string_FormatString(CONSTANT.COL_BTYPE_CODE, cus);
            string shortnamestr = string_FormatString(CONSTANT.COL_SHORT_NAME, cus); 
            string pricestr = string_FormatString(CONSTANT.COL_BTYPE_PURCHARSE_PRICE, cus);

            string sql = CONSTANT.SQL_SELECT_CAOGEN115 + btypecodestr;

            // Only the table at COLLECTION_FIRST_TABLE in the returned DataSet is inspected.
            DataTable btypeInfo = DbHelperSQL.Query(sql).Tables[CONSTANT.COLLECTION_FIRST_TABLE];
            // Fewer than NUM_ONE rows means no record exists for this code, so the INSERT branch
            // runs; otherwise the existing row is updated.
            if (btypeInfo.Rows.Count < CONSTANT.NUM_ONE)
            {
                //往物理表里面插入这四列GUID GPSMODIFYTIME GPSCREATETIME GPS 四列
                string columnnames = CONSTANT.COL_V_GUID + CONSTANT.SPLITE_COMMON + CONSTANT.COL_GPS_MODIFY_TIME + CONSTANT.SPLITE_COMMON + CONSTANT.COL_GPS_CREATE_TIME + CONSTANT.SPLITE_COMMON + CONSTANT.COL_GPS;

                // The new GUID is written back onto cus, so the caller can read the id after an
                // insert; the update branch leaves vGuid unchanged.
                cus.vGuid = Guid.NewGuid();
                // These values follow the order of columnnames: GUID, modify time, create time,
                // then the default GPS value. DateTime.Now is turned into text with the current
                // culture's format.
                string columnvalues = "\'" + cus.vGuid + "\'" + CONSTANT.SPLITE_COMMON + "\'" + DateTime.Now + "\'" + CONSTANT.SPLITE_COMMON + "\'" + DateTime.Now + "\'" + CONSTANT.SPLITE_COMMON + "\'" + CONSTANT.COL_DEFAULT_GPS_VALUES + "\'";

                // The first three values line up with btypecodestr, shortnamestr and pricestr. The
                // code and short name are wrapped in QUOTE_DOUBLE_CHAR, and the price column
                // receives vPcode as well, followed by the four extra values.
                sql = CONSTANT.SQL_INSERT_INTO_CAOGEN115 + CONSTANT.L_PAREN_CHAR + btypecodestr + CONSTANT.SPLITE_COMMON + shortnamestr + CONSTANT.SPLITE_COMMON + pricestr + CONSTANT.SPLITE_COMMON + columnnames + CONSTANT.R_PAREN_CHAR + CONSTANT.COL_VALUES
                           + CONSTANT.L_PAREN_CHAR + CONSTANT.QUOTE_DOUBLE_CHAR + cus.vPcode + CONSTANT.QUOTE_DOUBLE_CHAR + CONSTANT.SPLITE_COMMON + CONSTANT.QUOTE_DOUBLE_CHAR + cus.vShortName + CONSTANT.QUOTE_DOUBLE_CHAR + CONSTANT.SPLITE_COMMON + cus.vPcode + CONSTANT.SPLITE_COMMON + columnvalues + CONSTANT.R_PAREN_CHAR;
            }
            else
            {
                // Sets the code and price columns to vPcode and the short name to the quoted
                // vShortName, for the row where COL_BTYPE_CODE equals vPcode.
                sql = CONSTANT.SQL_UPDATE_CAOGEN115 + CONSTANT.SEP_SPACE 
                    + btypecodestr + CONSTANT.EQUAL_SIGN_STRING + cus.vPcode
                 + CONSTANT.COMMA_CHAR + shortnamestr + CONSTANT.EQUAL_SIGN_STRING + CONSTANT.QUOTE_DOUBLE_CHAR + cus.vShortName + CONSTANT.QUOTE_DOUBLE_CHAR
                 + CONSTANT.COMMA_CHAR + pricestr + CONSTANT.EQUAL_SIGN_STRING + cus.vPcode + CONSTANT.SEP_SPACE + CONSTANT.SQL_WHERE + CONSTANT.COL_BTYPE_CODE + CONSTANT.EQUAL_SIGN_STRING + cus.vPcode;
            }

            // The call counts as a success only when ExecuteSql reports more than NUM_ZERO
            // affected rows; zero rows gives NO.
            bool isSuccess = DbHelperSQL.ExecuteSql(sql) > CONSTANT.NUM_ZERO ? CONSTANT.YES : CONSTANT.NO;

            return isSuccess;
        }

        /// <summary>
        /// Only type "2" produces a column name. When btypetype is "0", selepricetype selects a
        /// sales column; any other btypetype uses buypricetype to select a purchase column.
        /// Unmatched codes, including null, fall back to "vPcode".
        /// </summary>
        public string preprice(string type, string btypetype, string selepricetype, string buypricetype)
        {
            // This empty string is returned unchanged for every type other than "2".
            string price = "";
            if (type == "2")
            {
                if (btypetype == "0")
                {
                    switch (selepricetype)
                    {
                        // Sale codes are offset by one: code n maps to sale(n+1), so "0" gives
                        // sale1 and "12" gives sale13.
                        case "0":
                            {
                                price = "sale1";
                                break;
                            }
                        case "1":
                            {
                                price = "sale2";
                                break;
                            }
                        case "2":
                            {
                                price = "sale3";
                                break;
                            }
                        case "3":
                            {
                                price = "sale4";
                                break;
                            }
                        case "4":
                            {
                                price = "sale5";
                                break;
                            }
                        case "5":
                            {
                                price = "sale6";
                                break;
                            }
                        case "6":
                            {
                                price = "sale7";
                                break;
                            }
                        case "7":
                            {
                                price = "sale8";
                                break;
                            }
                        case "8":
                            {
                                price = "sale9";
                                break;
                            }
                        case "9":
                            {
                                price = "sale10";
                                break;
                            }
                        case "10":
                            {
                                price = "sale11";
                                break;
                            }
                        case "11":
                            {
                                price = "sale12";
                                break;
                            }
                        case "12":
                            {
                                price = "sale13";
                                break;
                            }
                        // Any sale code outside "0" to "12" gives "vPcode".
                        default:
                            {
                                price = "vPcode";
                                break;
                            }
                    }
                }
                else
                {
                    switch (buypricetype)
                    {
                        // Purchase code "0" returns the same "vPcode" as the default case. Codes
                        // "1" to "4" map to buyprice1 to buyprice4.
                        case "0":
                            {
                                price = "vPcode";
                                break;
                            }
                        case "1":
                            {
                                price = "buyprice1";
                                break;
                            }
                        case "2":
                            {
                                price = "buyprice2";
                                break;
                            }
                        case "3":
                            {
                                price = "buyprice3";
                                break;
                            }
                        case "4":
                            {
                                price = "buyprice4";
                                break;
                            }
                        case "5":
                            {
                                // Code "5" maps to the unsuffixed column "buyprice".
                                price = "buyprice";
                                break;
                            }
                        default:
                            {
                                price = "vPcode";
                                break;
                            }
                    }
                }
            }
            return price;
        }
    }
}
