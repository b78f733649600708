/*
 * Serial trace filter holding a serial number, an IMEI, a bill number and company fields, all as
 * strings.
 */
namespace Model.GetAPARStrModel
{
    public class KHTPTypeSerialTrace
    {
        public string SerialNo { get; set; }
        public string Comon { get; set; }
        public string FUCompanyID { get; set; }
        public string BillNoOfPType { get; set; }
        public string NumberIMEI { get; set; }
    }
}
