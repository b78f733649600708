/*
 * Describes one unit entry with barcode lists, price lists and many loosely typed string fields.
 * priceData reads and writes the same list as PriceData, while PriceDatas is a separate list that
 * holds its own value.
 */
using System;
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class UnitList
    {
        public List<BarCodeData> BarCodeData { get; set; }
        public string Unit { get; set; }
        public string model { get; set; }
        public string erp_unit_id { get; set; }
        public List<PriceData> PriceData { get; set; }
        public string Cd { get; set; }
        public string BarCode { get; set; }
        public string URate { get; set; }
        public string dt { get; set; }
        public string UnitID { get; set; }
        /// <summary>
        /// Independent of PriceData: setting PriceData or priceData leaves this list untouched, so
        /// code must read whichever name the sender filled.
        /// </summary>
        public List<PriceData> PriceDatas { get; set; }
        public string GroupID { get; set; }
        public string Proportion { get; set; }
        public List<BarCodeData> region { get; set; }
        public string Fid { get; set; }
        public string EditType { get; set; }
        public string DateTime { get; set; }
        public List<PriceData> priceData { get { return PriceData; } set { PriceData = value; } } // same value as PriceData: JSON names match case-insensitively
        public string key { get; set; }
        public string value { get; set; }
        public string detailValue { get; set; }
        public string detailCode { get; set; }
        public string barCodeRule { get; set; }
        public string unitBarcode { get; set; }
        public string code { get; set; }
        public string unit_name { get; set; }
    }
}
