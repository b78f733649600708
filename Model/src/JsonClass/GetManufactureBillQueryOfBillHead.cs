/*
 * Has the same two string fields as the bill body request, in its own type.
 */
namespace Model.JsonClass
{
    public class GetManufactureBillQueryOfBillHead
    {
        public string Number { get; set; }
        public string DBName { get; set; }
    }
}
