/*
 * Declares a class with no members, so it carries no data.
 */
namespace Model.JsonClass
{
    public class SubmitPhoneInfoObject
    {
    }
}
