/*
 * Holds two string parameters, user_code and Language, with no logic.
 */
namespace Model.JsonClass
{
    public class GetManufactureTaskBillQueryOfBillBody
    {
        public string user_code { get; set; }
        public string Language { get; set; }
    }
}
