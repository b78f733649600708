/*
 * Loads per-category decimal-place settings from a database and rounds numeric strings with them.
 * The constructor reads SetPoint_CBox once through SQLDBManger and fills four string fields, one
 * each for quantity, price, discount and total. GetNumPoint later picks one of those fields by a
 * short key and rounds the given value to that many places. A setting missing from the data leaves
 * its field empty, and values of that kind then pass through unchanged.
 */
using System;
using System.Data;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    class DecimalHandle
    {
        public string QtyPoint = string.Empty;
        public string PricePoint = string.Empty;
        public string DiscountPoint = string.Empty;
        public string TotalPoint = string.Empty;
        
        public DecimalHandle(string DbName)
        {
            string EtAllDatacount;
            DBManagerBase Base_Id = new SQLDBManger();
            EtAllDatacount="SetPoint_CBox";
            // Only the first table of the result is read; if it has no rows, all four fields stay
            // empty.
            DataTable dt1 = Base_Id.ExecuteDataSet(DbName, EtAllDatacount).Tables[0];

            for (int i = 0; i < dt1.Rows.Count; i = i + 1)
            {
                string WatermarkSection;
                {
                    // A row's WatermarkSection names the setting it carries, and the value comes
                    // from the column of the same name. For example, a row keyed "DPricePointCBox"
                    // fills PricePoint from column "DPricePointCBox". Unknown keys are skipped,
                    // and a repeated key keeps the last row's value.
                    WatermarkSection = dt1.Rows[i]["WatermarkSection"].ToString();
                }
                switch (WatermarkSection)
                {

                    case "DQuantityPointCBox":
                        QtyPoint = dt1.Rows[i]["DQuantityPointCBox"].ToString();
                        break;
                    case "DPricePointCBox":
                        PricePoint = dt1.Rows[i]["DPricePointCBox"].ToString();
                        break;
                    case "DDiscountPointCBox":
                        DiscountPoint = dt1.Rows[i]["DDiscountPointCBox"].ToString();
                        break;
                    case "DTotalPointCBox":
                        TotalPoint = dt1.Rows[i]["DTotalPointCBox"].ToString();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetNumPoint(string type, string value)
        {
            // Any conversion error falls to the catch and returns the input unchanged. This covers
            // a non-numeric value, a non-integer setting, or a place count outside 0 to 15, which
            // Math.Round rejects.
            try
            {
                switch (type)
                {
                    case "Qty":
                        if (!string.IsNullOrEmpty(QtyPoint))
                        {
                            var num = Convert.ToDouble(value);
                            // Example: with QtyPoint "2", value "3.14159" becomes 3.14 and returns
                            // "3.14". Trailing zeros are not kept, so "3.10" comes back as "3.1".
                            var result = Math.Round(num, Convert.ToInt32(QtyPoint));
                            return result.ToString();
                        }
                        return value;
                    case "Price":
                        if (!string.IsNullOrEmpty(PricePoint))
                        {
                            var num = Convert.ToDouble(value);
                            var result = Math.Round(num, Convert.ToInt32(PricePoint));
                            return result.ToString();
                        }
                        return value;
                    case "Dis":
                        if (!string.IsNullOrEmpty(DiscountPoint))
                        {
                            var num = Convert.ToDouble(value);
                            var result = Math.Round(num, Convert.ToInt32(DiscountPoint));
                            return result.ToString();
                        }
                        return value;
                    case "Total":
                        if (!string.IsNullOrEmpty(TotalPoint))
                        {
                            var num = Convert.ToDouble(value);
                            var result = Math.Round(num, Convert.ToInt32(TotalPoint));
                            return result.ToString();
                        }
                        return value;
                    // Keys other than "Qty", "Price", "Dis" and "Total" return the value
                    // untouched.
                    default:
                        return value;
                }
            }
            catch (Exception)
            {
                return value;
            }
        }
    }
}
