/*
 * Declares an empty type with no members, so its instances carry no data.
 */
namespace Model.JsonClass
{
    public class BillMulBrandList
    {
    }
}
