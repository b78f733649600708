/*
 * Declares no members, so an instance carries no request data of its own.
 */
namespace Model.JsonClass
{
    public class GetCheckFillBillDetailObject
    {
    }
}
