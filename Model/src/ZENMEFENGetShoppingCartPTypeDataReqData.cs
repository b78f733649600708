/*
 * Carries seven string properties, among them KeyWord, HospCode and CashierType. None has a
 * default, so any that is not set stays null.
 */
namespace Model
{
    public class ZENMEFENGetShoppingCartPTypeDataReqData
    {
        public string inckind { get; set; }
        public string Invcode { get; set; }
        public string eaz { get; set; }
        public string CashierType { get; set; }
        public string SuperDrugList { get; set; }
        public string KeyWord { get; set; }
        public string HospCode { get; set; }
    }
}
