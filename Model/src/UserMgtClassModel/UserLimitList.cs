/*
 * Declares a class with no members despite its name, so its instances carry no data.
 */
namespace Model.UserMgtClassModel
{
    public class UserLimitList
    {
    }
}
