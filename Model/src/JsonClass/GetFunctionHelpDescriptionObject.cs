/*
 * Wraps a single string parameter, null until set, with no logic.
 */
namespace Model.JsonClass
{
    public class GetFunctionHelpDescriptionObject
    {
        public string moduordercode { get; set; }
    }
}
