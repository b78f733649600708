/*
 * Holds P_name and user_code as strings for one lookup.
 */
namespace Model.JsonClass
{
    public class GetPTypeCostPriceData
    {
        public string P_name { get; set; }
        public string user_code { get; set; }
    }
}
