/*
 * Holds a Number and DBName pair as strings for one lookup.
 */
namespace Model.JsonClass
{
    public class GetManufactureBillQueryOfBillBody
    {
        public string Number { get; set; }
        public string DBName { get; set; }
    }
}
