/*
 * Turns one product's unit list into a single SQL batch and runs it against the database named in
 * the input. The outer loop walks each UnitList. Per unit, an inner pass fills twenty price slots
 * from its PriceData. Code and barcode details go into unit variables that last across rows, and a
 * formatted fragment is appended for each unit. After the loop, the product id, an optional MD
 * value and a unit header/values pair are appended. The unit variables the loop filled decide
 * which columns that pair contains. The batch runs only when it ends up non-empty.
 */
using Holders;
using Model.JsonClass;
using System;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3: BasePhoneInterface
    {
        /// <summary>
        /// UPback.Result supplies one UnitList per unit, with its prices, code, unit name, barcode
        /// and rate; UPback.DBName picks the database, and ptypeid is appended as text to the
        /// generated SQL.
        /// </summary>
        protected void SaveBarCode(PTypeRootObject UPback, string ptypeid)
        {
            string bar1 = "";
            string unitHead = "", unitValues = "";
            string unit1 = string.Empty, unit2 = string.Empty, unit3 = string.Empty;
            string dtValue = string.Empty, barCode1 = string.Empty, barCode2 = string.Empty, barCode3 = string.Empty, rate2 = string.Empty, rate3 = string.Empty;
            // Every price slot starts at the same default resource text, so a price missing from a
            // unit's PriceData still fills its placeholder in the fragment format.
            string price1 = StringResources.GetString(22585), price2 = StringResources.GetString(22585), price3 = StringResources.GetString(22585), price4 = StringResources.GetString(22585), price5 = StringResources.GetString(22585);
            string price6 = StringResources.GetString(22585), price7 = StringResources.GetString(22585), price8 = StringResources.GetString(22585), price9 = StringResources.GetString(22585), price10 = StringResources.GetString(22585);
            string price11 = StringResources.GetString(22585), price12 = StringResources.GetString(22585), price13 = StringResources.GetString(22585), price14 = StringResources.GetString(22585), price15 = StringResources.GetString(22585);
            string price16 = StringResources.GetString(22585), price17 = StringResources.GetString(22585), price18 = StringResources.GetString(22585), price19 = StringResources.GetString(22585), price20 = StringResources.GetString(22585);

            // bar1 is only given content when the result count exceeds a configured threshold;
            // otherwise it stays empty and nothing is executed at the end.
            if (UPback.Result.Count > IntConstants.Get(302900))
            {
                bar1 = StringResources.GetString(4719653);
                foreach (UnitList body in UPback.Result)
                {
                    // Prices are reset for each unit so that a unit lacking some price key does
                    // not inherit the previous unit's value for that slot.
                    price1 = price2 = price3 = price4 = price5 = price6 = price7 = price8 = price9 = price10 = StringResources.GetString(22585);
                    price11 = price12 = price13 = price14 = price15 = price16 = price17 = price18 = price19 = price20 = StringResources.GetString(22585);
                    foreach (PriceData b in body.PriceData)
                    {
                        // Entries without a key name cannot match any slot and are skipped.
                        if (string.IsNullOrEmpty(b.KeyName))
                            continue;

                        string key = b.KeyName;
                        // Each recognized key fills exactly one slot and unrecognized keys are
                        // ignored; if two entries carry the same key, the later one overwrites the
                        // earlier.
                        if (key == StringResources.GetString(270864))
                            price1 = b.Val;
                        else if (key == StringResources.GetString(359919))
                            price2 = b.Val;
                        else if (key == StringResources.GetString(1686478))
                            price3 = b.Val;
                        else if (key == StringResources.GetString(1272604))
                            price4 = b.Val;
                        else if (key == StringResources.GetString(1686489))
                            price5 = b.Val;
                        else if (key == StringResources.GetString(1686500))
                            price6 = b.Val;
                        else if (key == StringResources.GetString(1686514))
                            price7 = b.Val;
                        else if (key == StringResources.GetString(1686525))
                            price8 = b.Val;
                        else if (key == StringResources.GetString(1686536))
                            price9 = b.Val;
                        else if (key == StringResources.GetString(1686547))
                            price10 = b.Val;
                        else if (key == StringResources.GetString(4713541))
                            price11 = b.Val;
                        else if (key == StringResources.GetString(4713552))
                            price12 = b.Val;
                        else if (key == StringResources.GetString(4713563))
                            price13 = b.Val;
                        else if (key == StringResources.GetString(4713574))
                            price14 = b.Val;
                        else if (key == StringResources.GetString(4713585))
                            price15 = b.Val;
                        else if (key == StringResources.GetString(1686624))
                            price16 = b.Val;
                        else if (key == StringResources.GetString(4713596))
                            price17 = b.Val;
                        else if (key == StringResources.GetString(4471733))
                            price18 = b.Val;
                        else if (key == StringResources.GetString(1686613))
                            price19 = b.Val;
                        else if (key == StringResources.GetString(4713607))
                            price20 = b.Val;
                    }

                    string cd = "";
                    cd = body.Cd;
                    // The unit code picks one of three unit positions. These variables are not
                    // reset per row, so after the loop each position holds the last row seen with
                    // that code, and empty positions shape the unit statements below.
                    if (cd == StringResources.GetString(22588))
                    {
                        unit1 = body.Unit;
                        barCode1 = body.BarCode;
                    }
                    else if (cd == StringResources.GetString(114708))
                    {
                        unit2 = body.Unit;
                        // For the second and third positions, null barcodes and rates are stored
                        // as empty strings.
                        barCode2 = string.IsNullOrEmpty(body.BarCode) ? "" : body.BarCode;
                        rate2 = string.IsNullOrEmpty(body.URate) ? "" : body.URate;
                    }
                    else if (cd == StringResources.GetString(114722))
                    {
                        unit3 = body.Unit;
                        barCode3 = string.IsNullOrEmpty(body.BarCode) ? "" : body.BarCode;
                        rate3 = string.IsNullOrEmpty(body.URate) ? "" : body.URate;
                    }

                    // dtValue is not reset per unit, so a row whose dt is not longer than the
                    // threshold reuses the value taken from an earlier row, or the initial empty
                    // string.
                    if (body.dt.Length > IntConstants.Get(303016))
                        dtValue = body.dt.Substring(IntConstants.Get(303020)).Trim().ToUpper();

                    // Price arguments are passed out of numeric order (11–15, then 1–10, then 16,
                    // 20, 19, 17), so the placeholders in the format resource must follow this
                    // argument order, not the slot numbers.
                    bar1 += string.Format(StringResources.GetString(4719728), body.Unit, body.UnitID, dtValue,
                        price11, price12, price13, price14, price15,
                        price1, price2, price3, price4, price5, price6, price7, price8, price9, price10,
                        price16, price20, price19, price17, body.URate);
                }

                // The product id and, when present, MD are appended once after all per-unit
                // fragments.
                bar1 += StringResources.GetString(4720016) + ptypeid;
                if (!string.IsNullOrEmpty(UPback.MD))
                    bar1 += StringResources.GetString(4720133) + UPback.MD;

                // Positions are mapped so the highest filled one comes first. Example: unit1
                // "pcs", unit2 "box", unit3 empty gives A = box with rate2, B = pcs with a fixed
                // rate resource, and C empty. With all three filled, A = unit3, B = unit2, C =
                // unit1.
                string unitA = string.IsNullOrEmpty(unit3) ? (string.IsNullOrEmpty(unit2) ? unit1 : unit2) : unit3;
                string rateA = string.IsNullOrEmpty(unit3) ? (string.IsNullOrEmpty(unit2) ? StringResources.GetString(22588) : rate2) : rate3;
                string unitB = string.IsNullOrEmpty(unit3) ? (string.IsNullOrEmpty(unit2) ? unit2 : unit1) : unit2;
                string rateB = string.IsNullOrEmpty(unit3) ? (string.IsNullOrEmpty(unit2) ? StringResources.GetString(22576) : StringResources.GetString(22588)) : rate2;
                string unitC = string.IsNullOrEmpty(unit3) ? unit3 : unit1;
                string rateC = string.IsNullOrEmpty(unit3) ? StringResources.GetString(22576) : StringResources.GetString(22588);

                unitHead = string.Format(StringResources.GetString(4720258));
                unitValues = string.Format(StringResources.GetString(4720404), ptypeid, unitA, rateA);
                // Header and value texts gain a B or C part only when that unit is non-empty, so
                // both lists stay the same length.
                if (!string.IsNullOrEmpty(unitB))
                {
                    unitHead += StringResources.GetString(4720459);
                    unitValues = unitValues + StringResources.GetString(4720514) + unitB + StringResources.GetString(346399) + rateB + StringResources.GetString(18361);
                }
                if (!string.IsNullOrEmpty(unitC))
                {
                    unitHead += StringResources.GetString(4720521);
                    unitValues = unitValues + StringResources.GetString(4720514) + unitC + StringResources.GetString(346399) + rateC + StringResources.GetString(18361);
                }
                unitHead += StringResources.GetString(1246040);
                unitValues += StringResources.GetString(4720576);
                // Unit statements come after the barcode fragments in the one batch string.
                bar1 = bar1 + unitHead + unitValues;
            }

            if (!string.IsNullOrEmpty(bar1))
            {
                // The whole batch goes to the database as a single command.
                int gis = DBHelperFactory.Create().GetDBHelper(UPback.DBName).ExecuteSql(bar1);
            }
        }
    }
}
