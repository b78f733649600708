/*
 * Holds one string, code, null until set.
 */
namespace Model.UserMgtClassModel
{
    public class BTypeInfo
    {
        public string code { get; set; }
    }
}
