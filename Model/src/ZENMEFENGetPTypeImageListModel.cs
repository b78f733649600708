/*
 * Declares a class in Model with no members, so its instances carry no data.
 */
namespace Model
{
    public class ZENMEFENGetPTypeImageListModel
    {
    }
}
