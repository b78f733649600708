/*
 * Holds a database name, a validation code and an edition name as strings.
 */
namespace Model.JsonClass
{
    public class SaleBillBelowMinSalePriceOfPasswordModel
    {
        public string DbName { get; set; }
        public string ValidateCode { get; set; }
        public string EditionName { get; set; }
    }
}
