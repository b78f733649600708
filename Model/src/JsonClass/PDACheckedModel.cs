/*
 * Declares an empty class, so an instance holds no data.
 */
namespace Model.JsonClass
{
    public class PDACheckedModel
    {
    }
}
