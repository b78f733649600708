/*
 * BTypeCodes is one string, not a collection, so any splitting is up to callers.
 */
namespace Model.UserMgtClassModel
{
    public class BindBTypeModel
    {
        public string BTypeCodes { get; set; }
    }
}
