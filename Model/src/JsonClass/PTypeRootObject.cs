/*
 * Holds code, name and style fields with lists of units, SKUs, barcodes and picture bytes, plus
 * two nested item types that each carry lists of BarCodeData. Every list property starts null, so
 * readers must check it before iterating. Result and unitlist share an element type but are
 * separate lists.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class PTypeRootObject
    {
        public string DBName { get; set; }
        public List<UnitList> Result { get; set; }
        public string MD { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string classNumber { get; set; }
        public string stamp { get; set; }
        public string style { get; set; }
        public string supplierNbr { get; set; }
        public string supplyTypeName { get; set; }
        public string nbrarticle { get; set; }
        public string articleNumber { get; set; }
        public string connection { get; set; }
        public List<SkusItem> skus { get; set; }
        /// <summary>
        /// Each entry is one picture's raw bytes, kept as given.
        /// </summary>
        public List<byte[]> PictureList { get; set; }
        public string PheadVar { get; set; }
        public List<BarCodesItem> BarCodes { get; set; }
        public List<UnitList> unitlist { get; set; }
        public string barCode { get; set; }
        public string BTypeRequestID { get; set; }
        public string WorkBenchID { get; set; }
        public string SerialNumber { get; set; }
        public string signValue { get; set; }
        public string pdaName { get; set; }
        public string PictureType { get; set; }
        public string DbName { get { return DBName; } set { DBName = value; } } // same value as DBName: JSON names match case-insensitively
        public string configcode { get; set; }

        /// <summary>
        /// Pairs a region list of BarCodeData with one bindBarcode string.
        /// </summary>
        public class BarCodesItem
        {
            public List<BarCodeData> region { get; set; }
            public string bindBarcode { get; set; }
        }

        /// <summary>
        /// Holds a barCodes list plus colour and picture strings for one entry.
        /// </summary>
        public class SkusItem
        {
            public List<BarCodeData> barCodes { get; set; }
            public string colorNo { get; set; }
            public string picUrl { get; set; }
            public string colorCode { get; set; }
            public string colorName { get; set; }
            public string colorAlias { get; set; }
        }
    }
}
