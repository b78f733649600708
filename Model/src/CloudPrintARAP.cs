/*
 * Holds totals, ARAP fields and company contact data for a cloud print, all as strings, with a
 * static factory that hands out empty instances.
 */
using System;

namespace Model
{
    public class CloudPrintARAP
    {
        public string SPTOTAL { get; set; }
        public string YSTOTAL { get; set; }
        public string SUMTOTAL { get; set; }
        public string TotalAmount { get; set; }
        public string taxAmount { get; set; }
        public string amountWithTax { get; set; }
        public string ARAP1 { get; set; }
        public string ARAP2 { get; set; }
        public string ARAP3 { get; set; }
        public string CompanyName { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }

        /// <summary>
        /// Builds a new instance on each call and caches nothing, so every property of the result
        /// starts as null.
        /// </summary>
        public static CloudPrintARAP GetModel()
        {
            return new CloudPrintARAP();
        }
    }
}
