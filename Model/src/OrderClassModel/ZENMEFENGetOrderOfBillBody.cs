/*
 * Six string fields; isUploadFeeCode and IsMedicalType are strings, not bools, so their text must
 * be compared.
 */
namespace Model.OrderClassModel
{
    public class ZENMEFENGetOrderOfBillBody
    {
        public string isUploadFeeCode { get; set; }
        public string CashierType { get; set; }
        public string IsMedicalType { get; set; }
        public string PatientID { get; set; }
        public string XfCondition { get; set; }
        public string eaz { get; set; }
    }
}
