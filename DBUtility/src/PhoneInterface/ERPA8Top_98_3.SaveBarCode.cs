/*
 * Builds one SQL batch from a product's unit list and runs it with a single ExecteSqlTran call.
 * For each unit, its price entries keyed "1" to "20" and its barcode fields fill a resource
 * template, giving one statement per unit. EXEC calls to EDI_getBarcode, and to EDI_getBarcode2
 * when UPback carries an outer-box code, are then appended. A packing statement listing up to
 * three barcode levels comes last. Every value passes through SqlText before it enters the text,
 * and nothing runs when the unit list is empty.
 */
using System;
using DBUtility;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// UPback supplies the unit list and the outer-box code, and ptypeid is used in the EXEC
        /// call and in the packing statement; results from the database are not handed back to the
        /// caller.
        /// </summary>
        protected void SaveBarCode(PTypeRootObject UPback, string ptypeid)
        {
            string s1SaveBarCode = "";
            string sSaveBarCodeInt = "";
            string strSaveBarCodeInt = "";
            // The three barcode slots keep this initial text until a unit keyed BarCode, BarCode2
            // or BarCode3 replaces it. A later unit with the same key overwrites an earlier one.
            string s1BarCode1 = "8888888888888", BarCode2 = "8888888888888", BarCode3 = "8888888888888";
            string strYearList = "";
            string strPack1 = "", strPack2 = "", strPack3 = "";
            // Price slots start as a single space and are not reset between units. A unit that has
            // no entry keyed "5" therefore reuses the previous unit's slot 5 value in its own
            // statement.
            string SaveBarCodeyc1 = " ", SaveBarCodeyc2 = " ", SaveBarCodeyc3 = " ", SaveBarCodeyc4 = " ", SaveBarCodeyc5 = " ";
            string SaveBarCodeyc6 = " ", SaveBarCodeyc7 = " ", SaveBarCodeyc8 = " ", SaveBarCodeyc9 = " ", SaveBarCodeyc10 = " ";
            string SaveBarCodeyc11 = " ", SaveBarCodeyc12 = " ", SaveBarCodeyc13 = " ", SaveBarCodeyc14 = " ", SaveBarCodeyc15 = " ";
            string SaveBarCodeyc16 = " ", SaveBarCodeyc17 = " ", SaveBarCodeyc18 = " ", SaveBarCodeyc19 = " ", SaveBarCodeyc20 = " ";
            string SaveBarCodeah2 = "", SaveBarCodeah3 = "";
            string strReturn = "";
            if (UPback.unitlist.Count > 0)
            {
                // The batch text becomes non-empty only inside this branch, so an empty unit list
                // leaves it empty and the final check runs nothing.
                s1SaveBarCode = "00";
                foreach (UnitList i in UPback.unitlist)
                {
                    foreach (PriceData p in i.priceData)
                    {
                        // Keys outside "1" to "20" fall to the default case and are dropped, and a
                        // key repeated within one unit keeps its last value.
                        switch (p.key)
                        {
                            case "1":
                                SaveBarCodeyc1 = p.value;
                                break;
                            case "2":
                                SaveBarCodeyc2 = p.value;
                                break;
                            case "3":
                                SaveBarCodeyc3 = p.value;
                                break;
                            case "4":
                                SaveBarCodeyc4 = p.value;
                                break;
                            case "5":
                                SaveBarCodeyc5 = p.value;
                                break;
                            case "6":
                                SaveBarCodeyc6 = p.value;
                                break;
                            case "7":
                                SaveBarCodeyc7 = p.value;
                                break;
                            case "8":
                                SaveBarCodeyc8 = p.value;
                                break;
                            case "9":
                                SaveBarCodeyc9 = p.value;
                                break;
                            case "10":
                                SaveBarCodeyc10 = p.value;
                                break;
                            case "11":
                                SaveBarCodeyc11 = p.value;
                                break;
                            case "12":
                                SaveBarCodeyc12 = p.value;
                                break;
                            case "13":
                                SaveBarCodeyc13 = p.value;
                                break;
                            case "14":
                                SaveBarCodeyc14 = p.value;
                                break;
                            case "15":
                                SaveBarCodeyc15 = p.value;
                                break;
                            case "16":
                                SaveBarCodeyc16 = p.value;
                                break;
                            case "17":
                                SaveBarCodeyc17 = p.value;
                                break;
                            case "18":
                                SaveBarCodeyc18 = p.value;
                                break;
                            case "19":
                                SaveBarCodeyc19 = p.value;
                                break;
                            case "20":
                                SaveBarCodeyc20 = p.value;
                                break;
                            default:
                                break;
                        }
                    }
                    // Units with any other key still get their own statement below, but they leave
                    // the three barcode slots unchanged.
                    switch (i.key)
                    {
                        case "BarCode":
                            s1BarCode1 = i.value;
                            strPack1 = i.detailValue;
                            break;
                        case "BarCode2":
                            BarCode2 = i.value;
                            strPack2 = Tool.IsNull(i.detailValue) ? "" : i.detailValue;
                            SaveBarCodeah2 = Tool.IsNull(i.detailCode) ? "" : i.detailCode;
                            break;
                        case "BarCode3":
                            BarCode3 = i.value;
                            strPack3 = Tool.IsNull(i.detailValue) ? "" : i.detailValue;
                            SaveBarCodeah3 = Tool.IsNull(i.detailCode) ? "" : i.detailCode;
                            break;
                    }
                    // When the rule text is longer than 10 characters, the two characters at index
                    // 5 are taken; "0123456789AB" gives "56". Otherwise the value from the
                    // previous unit is carried over.
                    if (i.barCodeRule.ToString().Length > 10)
                        strYearList = i.barCodeRule.ToString().Substring(5, 2);
                    // The price slots are passed out of numeric order, so any change must keep
                    // this argument list in step with the placeholders of template 4719728.
                    string sql = string.Format(StringResources.GetString(4719728), new object[] {
                        SqlText(i.value), SqlText(i.code), SqlText(strYearList),
                        SqlText(SaveBarCodeyc16), SqlText(SaveBarCodeyc17), SqlText(SaveBarCodeyc18), SqlText(SaveBarCodeyc19), SqlText(SaveBarCodeyc20),
                        SqlText(SaveBarCodeyc1), SqlText(SaveBarCodeyc2), SqlText(SaveBarCodeyc3), SqlText(SaveBarCodeyc4), SqlText(SaveBarCodeyc5),
                        SqlText(SaveBarCodeyc6), SqlText(SaveBarCodeyc7), SqlText(SaveBarCodeyc8), SqlText(SaveBarCodeyc9), SqlText(SaveBarCodeyc10),
                        SqlText(SaveBarCodeyc11), SqlText(SaveBarCodeyc15), SqlText(SaveBarCodeyc14), SqlText(SaveBarCodeyc12),
                        SqlText(i.detailCode) });

                    s1SaveBarCode = s1SaveBarCode + sql;
                }
                // Appended after every unit statement, so within the batch the procedure runs
                // after the per-unit rows are written.
                s1SaveBarCode = s1SaveBarCode + string.Format("EXEC [EDI_getBarcode] '{0}'", SqlText(ptypeid));

                if (Tool.IsNull(UPback.barCode)==false)//外箱合并码
                {
                    s1SaveBarCode = s1SaveBarCode + string.Format("EXEC [EDI_getBarcode2] '{0}'", SqlText(UPback.barCode));
                }
                string pack1n, pack2n, pack3n, pack1c, pack2c, pack3c;
                // Lists the highest barcode level that Tool.IsNull does not flag first. If
                // BarCode3 is set, the order is BarCode3, BarCode2, BarCode. If only BarCode2 is
                // set, it is BarCode2, BarCode, then the empty BarCode3. If neither is set, it is
                // BarCode alone, with the two empty slots following it. The base barcode always
                // gets resource 22588 as its code.
                pack1n = Tool.IsNull(BarCode3) ? (Tool.IsNull(BarCode2) ? s1BarCode1 : BarCode2) : BarCode3;
                pack1c = Tool.IsNull(BarCode3) ? (Tool.IsNull(BarCode2) ? StringResources.GetString(22588) : SaveBarCodeah2) : SaveBarCodeah3;
                pack2n = Tool.IsNull(BarCode3) ? (Tool.IsNull(BarCode2) ? BarCode2 : s1BarCode1) : BarCode2;
                pack2c = Tool.IsNull(BarCode3) ? (Tool.IsNull(BarCode2) ? StringResources.GetString(22576) : StringResources.GetString(22588)) : SaveBarCodeah2;
                pack3n = Tool.IsNull(BarCode3) ? BarCode3 : s1BarCode1;
                pack3c = Tool.IsNull(BarCode3) ? StringResources.GetString(22576) : StringResources.GetString(22588);
                // Two strings are built side by side: the first from fixed resource pieces only,
                // the second holding ptypeid and the escaped barcode and code values. Each extra
                // level adds a matching piece to both strings.
                sSaveBarCodeInt = string.Format(StringResources.GetString(4720258), new object[0]);
                strSaveBarCodeInt = string.Format(StringResources.GetString(4720404), SqlText(ptypeid), SqlText(pack1n), SqlText(pack1c));
                // The second and third levels are added only when their number is not flagged by
                // Tool.IsNull, so a product with a single barcode gets a one-level packing
                // statement.
                if (Tool.IsNull(pack2n) == false)
                {
                    sSaveBarCodeInt = sSaveBarCodeInt + StringResources.GetString(4720459);
                    strSaveBarCodeInt = strSaveBarCodeInt + StringResources.GetString(4720514) + SqlText(pack2n) + StringResources.GetString(346399) + SqlText(pack2c) + StringResources.GetString(18361);
                }
                if (Tool.IsNull(pack3n) == false)
                {
                    sSaveBarCodeInt = sSaveBarCodeInt + StringResources.GetString(4720521);
                    strSaveBarCodeInt = strSaveBarCodeInt + StringResources.GetString(4720514) + SqlText(pack3n) + StringResources.GetString(346399) + SqlText(pack3c) + StringResources.GetString(18361);
                }
                // The closing pieces are added after the optional levels so that both strings end
                // correctly however many levels were included.
                sSaveBarCodeInt = sSaveBarCodeInt + StringResources.GetString(1246040);
                strSaveBarCodeInt = strSaveBarCodeInt + StringResources.GetString(4720576);
                s1SaveBarCode = s1SaveBarCode + sSaveBarCodeInt + strSaveBarCodeInt;
            }
            if (Tool.IsNull(s1SaveBarCode) == false)
            {
                // The unit statements, the EXEC calls and the packing statement are all sent
                // together in this one call.
                strReturn = ExecteSqlTran(s1SaveBarCode);
            }
        }

        private static string SqlText(object value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil, and a null value becomes an
            // empty string through Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
