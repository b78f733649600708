/*
 * Barcode entry with a size, entry codes and a count, where Number is a string.
 */
namespace Model.JsonClass
{
    public class BarCodeData
    {
        public string barCode { get; set; }
        public string sizeNo { get; set; }
        public string EntryCodeDif { get; set; }
        public string Number { get; set; }
        public string EntryCode { get; set; }
        public string ID { get; set; }
        /// <summary>
        /// Only barCode has storage, so assigning either property changes what both of them return.
        /// </summary>
        public string Barcode { get { return barCode; } set { barCode = value; } } // same value as barCode: JSON names match case-insensitively
        public string operateType { get; set; }
    }
}
