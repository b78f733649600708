/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace Model.WeChatModel
{
    public class ReturnBillNameWhere
    {
    }
}
